/*
 * Edits two values of the caller's alarm object through the caller's leoComms link; the form opens
 * no link of its own. Load calls load with the keys "73" and "74" and copies phoneLine and hotline
 * into the controls. Apply checks the number, copies both values back and calls save with the same
 * keys.
 */
using System;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// The phone line (RJ11): on or off (setting 73) and its hotline number (74). Reads them into
    /// the connection's setup the first time it opens; Apply writes both to the unit and the
    /// setup.
    /// </summary>
    public class frmPOTS : Form
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox chkPhoneLine;
        private Label lblHotline;
        private TextBox txtHotline;
        private Button btnApply;
        private Button btnCancel;
        private leoComms serialComms;
        private alarm potsData;

        public frmPOTS(ref leoComms comms, ref alarm setup)
        {
            InitializeComponent();
            serialComms = comms;
            potsData = setup;
        }

        private void frmPOTS_Load(object sender, EventArgs e)
        {
            // A failed load is only reported. The controls are still filled from whatever
            // phoneLine and hotline already hold, so the person can still edit and apply.
            if (!potsData.load(serialComms, "73", "74"))
                MessageBox.Show("Communication Error", "ERROR");
            chkPhoneLine.Checked = potsData.phoneLine;
            txtHotline.Text = potsData.hotline;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            string number = txtHotline.Text.Trim();
            // The trimmed text must be one or more ASCII digits, so "0800123" passes while "0800
            // 123", "+44..." or an empty box is refused. MaxLength 20 bounds the length.
            if (!System.Text.RegularExpressions.Regex.IsMatch(number, "^[0-9]+$"))
            {
                MessageBox.Show("The hotline number must be digits only.", "Phone line", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The setup is changed before save runs, so after a communication error it already
            // holds the new values while the dialog stays open.
            potsData.phoneLine = chkPhoneLine.Checked;
            potsData.hotline = number;
            if (!potsData.save(serialComms, "73", "74"))
            {
                MessageBox.Show("Communication Error", "ERROR");
                return;
            }
            // Only a successful save closes with OK; every failure path returns and leaves the
            // form open.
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
            this.chkPhoneLine = new System.Windows.Forms.CheckBox();
            this.lblHotline = new System.Windows.Forms.Label();
            this.txtHotline = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkPhoneLine
            // 
            this.chkPhoneLine.AutoSize = true;
            this.chkPhoneLine.Location = new System.Drawing.Point(15, 15);
            this.chkPhoneLine.Name = "chkPhoneLine";
            this.chkPhoneLine.Size = new System.Drawing.Size(104, 17);
            this.chkPhoneLine.TabIndex = 0;
            this.chkPhoneLine.Text = "Phone line ON";
            this.chkPhoneLine.UseVisualStyleBackColor = true;
            // 
            // lblHotline
            // 
            this.lblHotline.AutoSize = true;
            this.lblHotline.Location = new System.Drawing.Point(12, 45);
            this.lblHotline.Name = "lblHotline";
            this.lblHotline.Size = new System.Drawing.Size(85, 13);
            this.lblHotline.TabIndex = 1;
            this.lblHotline.Text = "Hotline number";
            // 
            // txtHotline
            // 
            this.txtHotline.Location = new System.Drawing.Point(110, 42);
            this.txtHotline.MaxLength = 20;
            this.txtHotline.Name = "txtHotline";
            this.txtHotline.Size = new System.Drawing.Size(140, 20);
            this.txtHotline.TabIndex = 2;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(94, 78);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(175, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPOTS
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(262, 113);
            this.Controls.Add(this.chkPhoneLine);
            this.Controls.Add(this.lblHotline);
            this.Controls.Add(this.txtHotline);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPOTS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phone Line";
            this.Load += new System.EventHandler(this.frmPOTS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
