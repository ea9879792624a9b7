/*
 * Shows the unit's log in a list box, using a leoComms link that the form creates itself. Load and
 * Refresh both call readLog, which connects, sends "@l", splits the reply into lines and
 * disconnects. If connect or sendCommand returns false, or a leoExceptions is thrown, the list
 * stays empty and one error box is shown.
 */
using System;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// The unit's log history, one entry a line, read over its own link; Refresh reads it again.
    /// </summary>
    public class log : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ListBox lstLog;
        private Button btnRefresh;
        private Button btnClose;
        private leoComms serialComms = new leoComms();

        public log()
        {
            InitializeComponent();
        }

        private void readLog()
        {
            // The list is cleared before the read, so a failed Refresh leaves an empty list rather
            // than stale lines.
            lstLog.Items.Clear();
            string reply = "";
            try
            {
                // The && skips sendCommand when connect fails. The reply is split on CR and LF
                // with empty pieces dropped, and lines that trim to "OK" are left out. For
                // example, "a\r\nb\r\n OK " gives a and b, which are added untrimmed.
                if (serialComms.connect() && serialComms.sendCommand("@l", " OK ", 10000, ref reply, false))
                {
                    foreach (string line in reply.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                        if (line.Trim() != "OK")
                            lstLog.Items.Add(line);
                    serialComms.disconnect();
                    return;
                }
            }
            catch (leoExceptions)
            {
            }
            // This point is reached after a false return and after a leoExceptions alike.
            serialComms.disconnect();
            MessageBox.Show("Communication Error", "ERROR");
        }

        private void log_Load(object sender, EventArgs e)
        {
            readLog();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            readLog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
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
            this.lstLog = new System.Windows.Forms.ListBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstLog
            // 
            this.lstLog.HorizontalScrollbar = true;
            this.lstLog.Location = new System.Drawing.Point(12, 12);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(460, 251);
            this.lstLog.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(316, 277);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(397, 277);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 312);
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "log";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Log History";
            this.Load += new System.EventHandler(this.log_Load);
            this.ResumeLayout(false);
        }
    }
}
