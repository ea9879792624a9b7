using System.Windows.Forms;

namespace EvriTec
{
    public class terminal : Form
    {
        public terminal()
        {
        }
    }
}
