/*
 * A dialog that copies every setting of the unit to a text file and sends such a file back, using
 * the leoComms link and alarm setup that the caller passes in. Backup reads all codes in
 * alarm.allCodes with one readAll call. It then writes each non-empty value as @, the code and the
 * value. Restore opens the link once and matches each line to a code. It stores the value in the
 * setup and writes it to the unit, closing the link on every exit path.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// Backup and restore. Unit to file reads every setting into the connection's setup and saves
    /// them as the unit's own set commands, one a line; File to unit sends such a file back line by
    /// line, updating the setup, and stops at a line that is not a set command.
    /// </summary>
    public class frmBackup : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnToFile;
        private Button btnFromFile;
        private Button btnClose;
        private Label lblStatus;
        private leoComms serialComms;
        private alarm potsData;

        public frmBackup(ref leoComms comms, ref alarm setup)
        {
            InitializeComponent();
            serialComms = comms;
            potsData = setup;
        }

        private void btnToFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "PDMS backup (*.txt)|*.txt";
            if (dialog.ShowDialog() == DialogResult.OK)
                backupToFile(dialog.FileName);
        }

        private void btnFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "PDMS backup (*.txt)|*.txt";
            if (dialog.ShowDialog() == DialogResult.OK)
                restoreFromFile(dialog.FileName);
        }

        private void backupToFile(string path)
        {
            // No connect or disconnect is called around readAll here, unlike restoreFromFile,
            // which opens and closes the link itself.
            if (!potsData.readAll(serialComms, alarm.allCodes))
            {
                MessageBox.Show("Communication Error", "ERROR");
                return;
            }
            using (StreamWriter file = new StreamWriter(path))
            {
                // Codes whose value is empty produce no line, so a later restore leaves those
                // settings unchanged.
                foreach (string code in alarm.allCodes)
                    if (potsData.getValue(code) != "")
                        file.WriteLine("@" + code + potsData.getValue(code));
            }
            lblStatus.Text = "Settings saved to " + Path.GetFileName(path);
        }

        private void restoreFromFile(string path)
        {
            // The whole file is read before connecting, so a missing or unreadable file throws
            // here, before the link is opened.
            string[] lines = File.ReadAllLines(path);
            if (!serialComms.connect())
            {
                MessageBox.Show("Communication Error", "ERROR");
                return;
            }
            try
            {
                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i].Trim();
                    if (line == "")
                        continue;
                    // Picks the first code in allCodes that follows the @ and still leaves at
                    // least one character of value. If one code is a prefix of another, the
                    // earlier code in allCodes wins; for example, if 72 comes first, the line @721
                    // gives code 72 with value 1.
                    string code = Array.Find(alarm.allCodes, delegate(string c) { return line.StartsWith("@" + c) && line.Length > c.Length + 1; });
                    try
                    {
                        if (code != null)
                            potsData.setValue(code, line.Substring(code.Length + 1));
                    }
                    catch (Exception)
                    {
                        // A value that setValue rejects is treated like an unknown line and stops
                        // the restore.
                        code = null;
                    }
                    if (code == null)
                    {
                        // Lines before this one have already been written to the unit, so stopping
                        // here leaves the unit partly restored.
                        serialComms.disconnect();
                        MessageBox.Show("Line " + (i + 1) + " is not a setting of the unit: " + line, "Restore stopped", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // A failed write is turned into leoExceptions so that it takes the same exit
                    // as a communication error thrown inside the loop.
                    if (!potsData.write(serialComms, code))
                        throw new leoExceptions("command not returned");
                }
            }
            catch (leoExceptions)
            {
                serialComms.disconnect();
                MessageBox.Show("Communication Error", "ERROR");
                return;
            }
            serialComms.disconnect();
            lblStatus.Text = "Settings restored from " + Path.GetFileName(path);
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
            this.btnToFile = new System.Windows.Forms.Button();
            this.btnFromFile = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnToFile
            // 
            this.btnToFile.Image = global::EvriTec.Properties.Resources.PDMS_B_R_1DeviceToFile;
            this.btnToFile.Location = new System.Drawing.Point(12, 12);
            this.btnToFile.Name = "btnToFile";
            this.btnToFile.Size = new System.Drawing.Size(110, 110);
            this.btnToFile.TabIndex = 0;
            this.btnToFile.Text = "Unit to file...";
            this.btnToFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnToFile.UseVisualStyleBackColor = true;
            this.btnToFile.Click += new System.EventHandler(this.btnToFile_Click);
            // 
            // btnFromFile
            // 
            this.btnFromFile.Image = global::EvriTec.Properties.Resources.PDMS_B_R_2FileToDevice;
            this.btnFromFile.Location = new System.Drawing.Point(128, 12);
            this.btnFromFile.Name = "btnFromFile";
            this.btnFromFile.Size = new System.Drawing.Size(110, 110);
            this.btnFromFile.TabIndex = 1;
            this.btnFromFile.Text = "File to unit...";
            this.btnFromFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFromFile.UseVisualStyleBackColor = true;
            this.btnFromFile.Click += new System.EventHandler(this.btnFromFile_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 132);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(226, 18);
            this.lblStatus.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(163, 156);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(250, 191);
            this.Controls.Add(this.btnToFile);
            this.Controls.Add(this.btnFromFile);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Backup and Restore";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
