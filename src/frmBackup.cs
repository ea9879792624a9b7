using System.Windows.Forms;

namespace EvriTec
{
    public class frmBackup : Form
    {
        public frmBackup(ref leoComms comms, ref alarm setup)
        {
        }
    }
}
