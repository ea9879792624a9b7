/*
 * A small dialog that reads setting 72 from the unit when it opens, shows it as a check box and
 * writes the box's state back on Apply. Both the read and the write go through the alarm object
 * and leoComms link this form creates for itself, not ones passed in by a caller.
 */
using System;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// Bluetooth on or off (setting 72), with its own link to the unit.
    /// </summary>
    public class bluetoothManager : Form
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox chkBluetooth;
        private Button btnApply;
        private Button btnCancel;
        private leoComms serialComms = new leoComms();
        private alarm settings = new alarm();

        public bluetoothManager()
        {
            InitializeComponent();
        }

        private void bluetoothManager_Load(object sender, EventArgs e)
        {
            // If the read fails, the error is shown but loading goes on. The check box then shows
            // whatever settings.bluetooth holds after the failed load.
            if (!settings.load(serialComms, "72"))
                MessageBox.Show("Communication Error", "ERROR");
            chkBluetooth.Checked = settings.bluetooth;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            settings.bluetooth = chkBluetooth.Checked;
            // On a failed save the dialog stays open with the user's choice still in the box, so
            // Apply can be tried again; only a successful save sets OK.
            if (!settings.save(serialComms, "72"))
            {
                MessageBox.Show("Communication Error", "ERROR");
                return;
            }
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
            this.chkBluetooth = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkBluetooth
            // 
            this.chkBluetooth.AutoSize = true;
            this.chkBluetooth.Location = new System.Drawing.Point(15, 15);
            this.chkBluetooth.Name = "chkBluetooth";
            this.chkBluetooth.Size = new System.Drawing.Size(95, 17);
            this.chkBluetooth.TabIndex = 0;
            this.chkBluetooth.Text = "Bluetooth ON";
            this.chkBluetooth.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(56, 48);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(137, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // bluetoothManager
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 83);
            this.Controls.Add(this.chkBluetooth);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "bluetoothManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bluetooth";
            this.Load += new System.EventHandler(this.bluetoothManager_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
