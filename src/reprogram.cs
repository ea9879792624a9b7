/*
 * Upgrades the unit from a .hex file in a fixed order, where each step guards the next. Every line
 * of the file is parsed by intelHex before the unit is touched. Then the unit is switched over the
 * serial link if it answers, the person replugs the cable through two prompts, and drivers are
 * installed when loginHandler reports them needed. Upgrade mode is checked, a batch file runs
 * FM.EXE, and the new code is started. Everything runs on the UI thread, and status() pumps
 * messages so the dialog keeps painting.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// Firmware upgrade. Checks each record of the firmware file, sends the unit to its upgrade
    /// loader, walks the person through replugging the USB cable, installs the USB driver when it
    /// is missing, checks that the unit answers in upgrade mode, programs the file with FM.EXE
    /// from firmware\FM and starts the new code. A step that fails says so and the dialog stays.
    /// </summary>
    public class reprogram : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblFile;
        private TextBox txtFile;
        private Button btnBrowse;
        private Label lblStatus;
        private Button btnUpgrade;
        private Button btnCancel;
        /// <summary>
        /// This is the form's own link, used to send the unit to its loader, check upgrade mode and
        /// start the new code.
        /// </summary>
        private leoComms serialComms = new leoComms();

        public reprogram()
        {
            InitializeComponent();
            // The first .hex file after Array.Sort is preselected: of a.hex and b.hex, a.hex is
            // chosen. A missing folder or no matching file leaves the box empty.
            string folder = Path.Combine(Application.StartupPath, "firmware");
            if (Directory.Exists(folder))
            {
                string[] files = Directory.GetFiles(folder, "*.hex");
                Array.Sort(files);
                if (files.Length > 0)
                    txtFile.Text = files[0];
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Firmware (*.hex)|*.hex";
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtFile.Text = dialog.FileName;
            }
        }

        private void status(string text)
        {
            lblStatus.Text = text;
            // DoEvents repaints the label at once, since the upgrade blocks the UI thread.
            Application.DoEvents();
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            // The button is disabled for the whole run so that a second click, handled during
            // DoEvents, cannot start another upgrade. Any exception from upgrade() becomes a
            // message box, and the button is enabled again.
            btnUpgrade.Enabled = false;
            try
            {
                upgrade();
            }
            catch (Exception ex)
            {
                status("Upgrade failed");
                MessageBox.Show("The firmware upgrade failed: " + ex.Message, "Firmware Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            btnUpgrade.Enabled = true;
        }

        private void upgrade()
        {
            if (!File.Exists(txtFile.Text))
            {
                MessageBox.Show("Please choose the firmware file.", "Firmware Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            status("Checking the firmware file");
            intelHex hex = new intelHex();
            // Each line is trimmed before parsing. The first non-empty string from parseInput is
            // shown as the reason, and it stops the upgrade before the unit is contacted.
            foreach (string record in File.ReadAllLines(txtFile.Text))
            {
                string fault = hex.parseInput(record.Trim());
                if (fault != "")
                {
                    status("The firmware file is not valid");
                    MessageBox.Show("The firmware file is not valid: " + fault, "Firmware Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // A unit already in its loader does not answer the menu; one that does is sent there.
            status("Restarting the unit into its upgrade loader");
            // If connect fails the upgrade still goes on; only isInUpgradeMode decides later
            // whether to stop.
            if (serialComms.connect())
            {
                serialComms.setReprogram();
                serialComms.instDisconnect();
            }

            // The second prompt appears only if the first returned OK. Any other result from
            // either prompt ends the run, even though the unit may already be in its loader.
            if (AdvanceMsgBox.show("Please disconnect the USB cable from the unit, then press Next.", "Firmware Upgrade", AdvanceMsgBoxButtons.Next, AdvanceMsgBoxImage.DisconnectUSB) != DialogResult.OK
                || AdvanceMsgBox.show("Please connect the USB cable to the unit again, then press Next.", "Firmware Upgrade", AdvanceMsgBoxButtons.Next, AdvanceMsgBoxImage.ConnectUSB) != DialogResult.OK)
            {
                status("Upgrade cancelled");
                return;
            }

            if (loginHandler.driverInsatllRequrire())
                loginHandler.insatllDrivers();

            status("Looking for the unit in upgrade mode");
            if (!loginHandler.isInUpgradeMode(serialComms))
            {
                status("The unit is not in upgrade mode");
                MessageBox.Show("The unit is not in upgrade mode. Please check the USB cable and try again.", "Firmware Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            status("Programming the firmware");
            // The working directory is switched to firmware\FM and is not restored afterwards, so
            // relative paths used later resolve against it.
            string folder = Application.StartupPath + "\\firmware\\FM";
            string batch = folder + "\\upgrade.bat";
            Environment.CurrentDirectory = folder;
            // The batch file is overwritten on each run. The saved comport setting is one lower
            // than the port number, so 1 is added: a setting of 2 gives COM(3,38400).
            using (StreamWriter file = new StreamWriter(batch, false))
                file.Write("FM.EXE COM(" + (Properties.Settings.Default.comport + 1) + ",38400) DEVICE(LPC2468,12) ERASE(DEVICE,PROTECTISP) HEXFILE(" + txtFile.Text + ",NOCHECKSUMS,NOFILL,PROTECTISP)");
            ProcessStartInfo info = new ProcessStartInfo(batch);
            info.CreateNoWindow = true;
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.UseShellExecute = false;
            // HasExited is polled with DoEvents and no time limit, so the loop runs until FM.EXE
            // ends. Only exit code 0 counts as success.
            using (Process program = Process.Start(info))
            {
                while (!program.HasExited)
                    Application.DoEvents();
                if (program.ExitCode != 0)
                {
                    status("Programming failed");
                    MessageBox.Show("The firmware could not be programmed into the unit.", "Firmware Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // executeCode runs only after a zero exit code, and the dialog then closes with OK.
            // Every earlier return leaves it open for another try.
            serialComms.executeCode();
            status("Firmware upgraded");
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
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(12, 15);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(70, 13);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "Firmware file";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(90, 12);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(290, 20);
            this.txtFile.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(386, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 45);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(449, 18);
            this.lblStatus.TabIndex = 3;
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Location = new System.Drawing.Point(305, 72);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(75, 23);
            this.btnUpgrade.TabIndex = 4;
            this.btnUpgrade.Text = "Upgrade";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(386, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // reprogram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(473, 107);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "reprogram";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upgrade Firmware";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
