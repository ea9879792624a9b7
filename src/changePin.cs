/*
 * A dialog that checks that two typed PINs agree and are digits only. It then opens a link, sends
 * @81 followed by the new PIN and waits for OK, with 5000 as the timeout argument. The PIN is
 * written to the application settings and saved only after the unit confirms, so a failed send
 * leaves the stored PIN as it was.
 */
using System;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// Changes the supervisor PIN: connects with the current PIN, sends the new one (setting 81)
    /// and keeps it in the settings for the next connect.
    /// </summary>
    public class changePin : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblNewPin;
        private TextBox txtNewPin;
        private Label lblRepeat;
        private TextBox txtRepeat;
        private Button btnOK;
        private Button btnCancel;
        private leoComms serialComms = new leoComms();

        public changePin()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string pin = txtNewPin.Text;
            // Mismatched entries are reported before the digit check. An empty pair passes this
            // test but fails the pattern, which needs one or more digits.
            if (pin != txtRepeat.Text)
            {
                MessageBox.Show("The two PINs do not match.", "Change Supervisor Pin", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(pin, "^[0-9]+$"))
            {
                MessageBox.Show("The PIN must be digits only.", "Change Supervisor Pin", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string reply = "";
            try
            {
                // Because && short-circuits, sendCommand runs only if connect returned true.
                if (serialComms.connect() && serialComms.sendCommand("@81" + pin, "OK", 5000, ref reply))
                {
                    // The link is closed before the settings are touched, so it does not stay open
                    // once the dialog closes.
                    serialComms.disconnect();
                    Properties.Settings.Default.supervisorPin = pin;
                    Properties.Settings.Default.Save();
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
            }
            catch (leoExceptions)
            {
            }
            // Reached when connect or sendCommand returns false or a leoExceptions is thrown. In
            // each of these cases the link is closed before the error is shown, and the dialog
            // stays open.
            serialComms.disconnect();
            MessageBox.Show("Communication Error", "ERROR");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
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
            this.lblNewPin = new System.Windows.Forms.Label();
            this.txtNewPin = new System.Windows.Forms.TextBox();
            this.lblRepeat = new System.Windows.Forms.Label();
            this.txtRepeat = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNewPin
            // 
            this.lblNewPin.AutoSize = true;
            this.lblNewPin.Location = new System.Drawing.Point(12, 15);
            this.lblNewPin.Name = "lblNewPin";
            this.lblNewPin.Size = new System.Drawing.Size(50, 13);
            this.lblNewPin.TabIndex = 0;
            this.lblNewPin.Text = "New PIN";
            // 
            // txtNewPin
            // 
            this.txtNewPin.Location = new System.Drawing.Point(110, 12);
            this.txtNewPin.Name = "txtNewPin";
            this.txtNewPin.PasswordChar = '*';
            this.txtNewPin.Size = new System.Drawing.Size(120, 20);
            this.txtNewPin.TabIndex = 1;
            // 
            // lblRepeat
            // 
            this.lblRepeat.AutoSize = true;
            this.lblRepeat.Location = new System.Drawing.Point(12, 41);
            this.lblRepeat.Name = "lblRepeat";
            this.lblRepeat.Size = new System.Drawing.Size(88, 13);
            this.lblRepeat.TabIndex = 2;
            this.lblRepeat.Text = "Repeat new PIN";
            // 
            // txtRepeat
            // 
            this.txtRepeat.Location = new System.Drawing.Point(110, 38);
            this.txtRepeat.Name = "txtRepeat";
            this.txtRepeat.PasswordChar = '*';
            this.txtRepeat.Size = new System.Drawing.Size(120, 20);
            this.txtRepeat.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(74, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(155, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // changePin
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(242, 107);
            this.Controls.Add(this.lblNewPin);
            this.Controls.Add(this.txtNewPin);
            this.Controls.Add(this.lblRepeat);
            this.Controls.Add(this.txtRepeat);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "changePin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Supervisor Pin";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
