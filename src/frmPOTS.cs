using System.Windows.Forms;

namespace EvriTec
{
    public class frmPOTS : Form
    {
        public frmPOTS(ref leoComms comms, ref alarm setup)
        {
        }
    }
}
