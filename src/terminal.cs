/*
 * Holds one leoComms link for the life of the window. Load connects it and starts a 200 ms poll
 * only if the connect succeeds. Each tick appends whatever text is read. Send, or Enter through
 * AcceptButton, passes the typed line to sendRead and clears the box. FormClosing stops the poll
 * before it disconnects.
 */
using System;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// A terminal on the unit's menu: its own link, opened with the supervisor PIN when the window
    /// opens and closed with it. Send (or Enter) sends the line; a timer shows what the unit
    /// answers.
    /// </summary>
    public class terminal : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtOutput;
        private TextBox txtInput;
        private Button btnSend;
        private Timer timRead;
        private leoComms serialComms = new leoComms();

        public terminal()
        {
            InitializeComponent();
        }

        private void terminal_Load(object sender, EventArgs e)
        {
            // When the connect fails the timer stays off, so nothing is polled and the output
            // shows only the notice.
            if (serialComms.connect())
                timRead.Enabled = true;
            else
                txtOutput.AppendText("Not connected to the unit" + Environment.NewLine);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            serialComms.sendRead(txtInput.Text, true);
            txtInput.Clear();
        }

        private void timRead_Tick(object sender, EventArgs e)
        {
            string data = serialComms.read();
            // Empty reads are skipped so that idle ticks add nothing to the output.
            if (data != "")
                txtOutput.AppendText(data);
        }

        private void terminal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer stops first so that no tick reads from a link that has been disconnected.
            timRead.Enabled = false;
            serialComms.disconnect();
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
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.timRead = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // txtOutput
            // 
            this.txtOutput.BackColor = System.Drawing.Color.Black;
            this.txtOutput.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtOutput.ForeColor = System.Drawing.Color.Lime;
            this.txtOutput.Location = new System.Drawing.Point(12, 12);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutput.Size = new System.Drawing.Size(460, 260);
            this.txtOutput.TabIndex = 2;
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(12, 280);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(379, 20);
            this.txtInput.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(397, 278);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // timRead
            // 
            this.timRead.Interval = 200;
            this.timRead.Tick += new System.EventHandler(this.timRead_Tick);
            // 
            // terminal
            // 
            this.AcceptButton = this.btnSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 312);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.btnSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "terminal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Terminal";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.terminal_FormClosing);
            this.Load += new System.EventHandler(this.terminal_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
