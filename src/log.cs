using System.Windows.Forms;

namespace EvriTec
{
    public class log : Form
    {
        public log()
        {
        }
    }
}
