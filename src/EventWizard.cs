using System.Windows.Forms;

namespace EvriTec
{
    public class EventWizard : Form
    {
        public EventWizard(bool factoryDefaults, ref alarm setup, string firmware)
        {
        }
    }
}
