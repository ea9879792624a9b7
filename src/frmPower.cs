using System.Windows.Forms;

namespace EvriTec
{
    public class frmPower : Form
    {
        public frmPower(ref leoComms comms, ref alarm setup)
        {
        }
    }
}
