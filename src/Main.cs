using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// No control a person can reach opens this form; it is kept as the smallest form the build needs.
    /// </summary>
    public class Main : Form
    {
        public Main()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "Main";
            this.Text = "Main";
            this.ResumeLayout(false);
        }
    }
}
