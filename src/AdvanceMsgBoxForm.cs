using System.Windows.Forms;

namespace EvriTec
{
    public class AdvanceMsgBoxForm : Form
    {
        public AdvanceMsgBoxForm(string text, string caption, int buttons, int picture, int size)
        {
        }
    }
}
