using System.Windows.Forms;

namespace EvriTec
{
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
        }
    }
}
