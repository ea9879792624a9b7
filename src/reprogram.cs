using System.Windows.Forms;

namespace EvriTec
{
    public class reprogram : Form
    {
        public reprogram()
        {
        }
    }
}
