using System.Windows.Forms;

namespace EvriTec
{
    public class changePin : Form
    {
        public changePin()
        {
        }
    }
}
