using System.Windows.Forms;

namespace EvriTec
{
    public class bluetoothManager : Form
    {
        public bluetoothManager()
        {
        }
    }
}
