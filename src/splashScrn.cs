/*
 * Shows a borderless, centred logo window at start-up for about two seconds. Load starts the 2000
 * ms timer, and the first tick closes the form.
 */
using System;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// Start-up logo. Closes itself after a moment, which ends its Application.Run so that
    /// Program.Main goes on to the main window.
    /// </summary>
    public class splashScrn : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox picLogo;
        private Timer timClose;

        public splashScrn()
        {
            InitializeComponent();
        }

        private void splashScrn_Load(object sender, EventArgs e)
        {
            timClose.Enabled = true;
        }

        private void timClose_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before Close so that it cannot tick again on a form that is
            // closing.
            timClose.Enabled = false;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.timClose = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picLogo.Image = global::EvriTec.Properties.Resources.SpashScreen_Logo_DalraRo;
            this.picLogo.Location = new System.Drawing.Point(0, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(400, 250);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // timClose
            // 
            this.timClose.Interval = 2000;
            this.timClose.Tick += new System.EventHandler(this.timClose_Tick);
            // 
            // splashScrn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 250);
            this.Controls.Add(this.picLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "splashScrn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DalraRo Management System";
            this.Load += new System.EventHandler(this.splashScrn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
