/*
 * Edits the alive time and the wake flag of the caller's alarm object through the caller's
 * leoComms link. Load calls load with the keys "75" and "76" and shows aliveTime and
 * wakeOnIgnition. Apply writes the control values back and calls save with the same keys.
 */
using System;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// Power: the alive time in minutes (setting 75, 1-999) and wake on ignition (76). Reads them
    /// into the connection's setup the first time it opens; Apply writes both to the unit and the
    /// setup.
    /// </summary>
    public class frmPower : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblAlive;
        private NumericUpDown numAlive;
        private CheckBox chkWake;
        private Button btnApply;
        private Button btnCancel;
        private leoComms serialComms;
        private alarm potsData;

        public frmPower(ref leoComms comms, ref alarm setup)
        {
            InitializeComponent();
            serialComms = comms;
            potsData = setup;
        }

        private void frmPower_Load(object sender, EventArgs e)
        {
            // A failed load is only reported, and the controls then show whatever the setup
            // already holds.
            if (!potsData.load(serialComms, "75", "76"))
                MessageBox.Show("Communication Error", "ERROR");
            // NumericUpDown throws when Value is set outside Minimum..Maximum, so the stored time
            // is first clamped to 1..999: 0 shows as 1 and 1500 as 999. The clamp changes only the
            // display, not potsData, until Apply.
            numAlive.Value = Math.Max(numAlive.Minimum, Math.Min(numAlive.Maximum, potsData.aliveTime));
            chkWake.Checked = potsData.wakeOnIgnition;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The control keeps Value within 1..999, so the stored time is always in that range
            // after Apply.
            potsData.aliveTime = (int)numAlive.Value;
            potsData.wakeOnIgnition = chkWake.Checked;
            // The fields are set before save, so a failed save leaves them changed while the form
            // stays open.
            if (!potsData.save(serialComms, "75", "76"))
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
            this.lblAlive = new System.Windows.Forms.Label();
            this.numAlive = new System.Windows.Forms.NumericUpDown();
            this.chkWake = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAlive)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAlive
            // 
            this.lblAlive.AutoSize = true;
            this.lblAlive.Location = new System.Drawing.Point(12, 17);
            this.lblAlive.Name = "lblAlive";
            this.lblAlive.Size = new System.Drawing.Size(120, 13);
            this.lblAlive.TabIndex = 0;
            this.lblAlive.Text = "Alive time (minutes)";
            // 
            // numAlive
            // 
            this.numAlive.Location = new System.Drawing.Point(150, 15);
            this.numAlive.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numAlive.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAlive.Name = "numAlive";
            this.numAlive.Size = new System.Drawing.Size(60, 20);
            this.numAlive.TabIndex = 1;
            this.numAlive.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // chkWake
            // 
            this.chkWake.AutoSize = true;
            this.chkWake.Location = new System.Drawing.Point(15, 45);
            this.chkWake.Name = "chkWake";
            this.chkWake.Size = new System.Drawing.Size(115, 17);
            this.chkWake.TabIndex = 2;
            this.chkWake.Text = "Wake on ignition";
            this.chkWake.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(54, 78);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(135, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPower
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(222, 113);
            this.Controls.Add(this.lblAlive);
            this.Controls.Add(this.numAlive);
            this.Controls.Add(this.chkWake);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPower";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Power";
            this.Load += new System.EventHandler(this.frmPower_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numAlive)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
