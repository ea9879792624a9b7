/*
 * Asks for one connection value, chosen by mode. Mode 1 shows a masked PIN box; any other mode
 * shows a drop-down of port names taken from the given leoComms. OK stores the answer in the
 * application settings, saves them and closes with OK. In port mode it first tests the chosen port
 * with tryConnect and stays open if that fails. Cancel closes with Cancel and changes no setting.
 */
using System;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// Opened by leoComms.connect() when the unit does not let it in. Mode 1 (wrong supervisor
    /// PIN) asks for the PIN; mode 2 (port problem) lists the ports and keeps the one where the
    /// unit answers. OK saves the choice to the settings; connect() then tries again.
    /// </summary>
    public class login : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblMessage;
        private Label lblValue;
        private TextBox txtPin;
        private ComboBox cmbPort;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// The value 1 selects the PIN page and every other value selects the port page, both in
        /// the constructor and in btnOK_Click.
        /// </summary>
        private int mode;
        private leoComms comms;

        public login(string message, int mode, leoComms comms)
        {
            InitializeComponent();
            this.mode = mode;
            this.comms = comms;
            lblMessage.Text = message;
            // txtPin and cmbPort sit at the same spot, so hiding one leaves the other alone in
            // that place.
            if (mode == 1)
            {
                lblValue.Text = "Supervisor PIN";
                cmbPort.Visible = false;
            }
            else
            {
                lblValue.Text = "Port";
                txtPin.Visible = false;
                foreach (string port in comms.GetComFriendlyNames())
                    cmbPort.Items.Add(port);
                // When no ports are listed nothing is selected, and OK then does nothing until the
                // person cancels.
                if (cmbPort.Items.Count > 0)
                    cmbPort.SelectedIndex = 0;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (mode == 1)
            {
                // Any text is stored, including an empty one; nothing is checked against the unit
                // here.
                Properties.Settings.Default.supervisorPin = txtPin.Text;
            }
            else
            {
                if (cmbPort.SelectedItem == null)
                    return;
                // The number getCommNum gives is the one tested by tryConnect, passed to it as
                // text.
                int port = comms.getCommNum(cmbPort.SelectedItem.ToString());
                if (!comms.tryConnect(port.ToString()))
                {
                    MessageBox.Show("The unit does not answer on " + cmbPort.SelectedItem + ". Please check the cable and choose another port.", "Comport problem", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The setting holds the port number less one, so port 3 is stored as 2. reprogram
                // adds the one back when it builds the FM.EXE command.
                Properties.Settings.Default.comport = port - 1;
            }
            // One Save covers both modes, so the choice persists into later runs.
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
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
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtPin = new System.Windows.Forms.TextBox();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(12, 9);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(290, 23);
            this.lblMessage.TabIndex = 0;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(12, 44);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(75, 13);
            this.lblValue.TabIndex = 1;
            // 
            // txtPin
            // 
            this.txtPin.Location = new System.Drawing.Point(110, 41);
            this.txtPin.Name = "txtPin";
            this.txtPin.PasswordChar = '*';
            this.txtPin.Size = new System.Drawing.Size(192, 20);
            this.txtPin.TabIndex = 2;
            // 
            // cmbPort
            // 
            this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort.Location = new System.Drawing.Point(110, 41);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(192, 21);
            this.cmbPort.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(146, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(227, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // login
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 111);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.txtPin);
            this.Controls.Add(this.cmbPort);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DalraRo Management System";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
