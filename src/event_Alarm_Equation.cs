using System.Windows.Forms;

namespace EvriTec
{
    public class event_Alarm_Equation : Form
    {
        public event_Alarm_Equation()
        {
        }

        public void setupPrimaryEventCombobox(ComboBox box)
        {
        }

        public void setupSecondaryEventCombobox(ComboBox box, byte category)
        {
        }
    }
}
