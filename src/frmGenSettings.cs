using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// No control a person can reach opens this form; it is kept as the smallest form the build needs.
    /// </summary>
    public class frmGenSettings : Form
    {
        public frmGenSettings()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "frmGenSettings";
            this.Text = "frmGenSettings";
            this.ResumeLayout(false);
        }
    }
}
