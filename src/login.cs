using System.Windows.Forms;

namespace EvriTec
{
    public class login : Form
    {
        public login(string message, int mode, leoComms comms)
        {
        }
    }
}
