/*
 * Edits one shared alarm object. On load it connects, reads code 71 and the setup codes,
 * disconnects, and fills the check box and rule list. Add, Remove and the user variables dialog
 * change that object in place. Send writes 71 and six setup codes through alarm.save, which
 * connects and disconnects on its own.
 */
using System;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// Tracking and event rules. Reads tracking and the setup from the unit when it opens, lets
    /// the rules and the user variables be edited, and Send writes them back. factoryDefaults and
    /// firmware only change the title.
    /// </summary>
    public class EventWizard : Form
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox chkTracking;
        private Label lblRules;
        private ListBox lstRules;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnUserVariables;
        private Button btnSend;
        private Button btnCancel;
        private leoComms serialComms = new leoComms();
        private alarm alarms;

        public EventWizard(bool factoryDefaults, ref alarm setup, string firmware)
        {
            InitializeComponent();
            // Keeps the caller's object, not a copy, so every edit made here reaches the caller;
            // Cancel leaves those edits in place and only skips writing to the unit.
            alarms = setup;
            Text = (factoryDefaults ? "Event Wizard - factory defaults" : "Event Wizard") + " (firmware " + firmware + ")";
        }

        private void EventWizard_Load(object sender, EventArgs e)
        {
            try
            {
                // When the unit does not connect, nothing is read and no message shows; the form
                // shows whatever the setup already holds.
                if (serialComms.connect())
                {
                    alarms.read(serialComms, "71");
                    alarms.readSetup(serialComms);
                    serialComms.disconnect();
                }
            }
            catch
            {
                serialComms.disconnect();
                MessageBox.Show("There was a problem reading the settings of the unit", "ERROR");
            }
            chkTracking.Checked = alarms.tracking;
            showRules();
        }

        private void showRules()
        {
            lstRules.Items.Clear();
            foreach (alarmFormat rule in alarms.alarmFormats)
            {
                // Descriptions are rebuilt from the current event table and constants on every
                // refresh, and rows are added in rule order.
                rule.updateDescription(alarms.events, alarms.constants);
                lstRules.Items.Add(rule.descriptionComplete);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            event_Alarm_Equation equation = new event_Alarm_Equation();
            if (equation.ShowDialog() != DialogResult.OK)
                return;
            // Each added rule appends new rows to the event table even when an equal row exists.
            // addEvent returns the new row's index, for example 3 when three rows already exist.
            equation.rule.alarmIDXA = alarms.addEvent(equation.eventA.EventPTA, equation.eventA.EventPTB);
            if (equation.eventB != null)
            {
                equation.rule.alarmIDXB = alarms.addEvent(equation.eventB.EventPTA, equation.eventB.EventPTB);
                // A constant operand keeps its value in constants, at the slot its item byte
                // names.
                if (equation.eventB.EventPTA == (byte)EVENT_CATEGORY.CONST)
                    alarms.constants[equation.eventB.EventPTB] = equation.constantB;
            }
            alarms.alarmFormats.Add(equation.rule);
            showRules();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstRules.SelectedIndex < 0)
                return;
            // List positions match alarmFormats positions because showRules adds rows in rule
            // order.
            alarms.alarmFormats.RemoveAt(lstRules.SelectedIndex);
            showRules();
        }

        private void btnUserVariables_Click(object sender, EventArgs e)
        {
            event_user_variables variables = new event_user_variables(ref alarms);
            variables.ShowDialog();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            alarms.tracking = chkTracking.Checked;
            // On failure the dialog stays open with its edits, so Send can be tried again.
            if (!alarms.save(serialComms, "71", "e", "v", "k", "s", "u", "t"))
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
            this.chkTracking = new System.Windows.Forms.CheckBox();
            this.lblRules = new System.Windows.Forms.Label();
            this.lstRules = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnUserVariables = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkTracking
            // 
            this.chkTracking.AutoSize = true;
            this.chkTracking.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTracking.Location = new System.Drawing.Point(12, 12);
            this.chkTracking.Name = "chkTracking";
            this.chkTracking.Size = new System.Drawing.Size(95, 18);
            this.chkTracking.TabIndex = 0;
            this.chkTracking.Text = "Tracking ON";
            this.chkTracking.UseVisualStyleBackColor = true;
            // 
            // lblRules
            // 
            this.lblRules.AutoSize = true;
            this.lblRules.Location = new System.Drawing.Point(12, 40);
            this.lblRules.Name = "lblRules";
            this.lblRules.Size = new System.Drawing.Size(67, 13);
            this.lblRules.TabIndex = 1;
            this.lblRules.Text = "Event rules";
            // 
            // lstRules
            // 
            this.lstRules.HorizontalScrollbar = true;
            this.lstRules.Location = new System.Drawing.Point(12, 58);
            this.lstRules.Name = "lstRules";
            this.lstRules.Size = new System.Drawing.Size(460, 160);
            this.lstRules.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 226);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Add...";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(93, 226);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnUserVariables
            // 
            this.btnUserVariables.Location = new System.Drawing.Point(174, 226);
            this.btnUserVariables.Name = "btnUserVariables";
            this.btnUserVariables.Size = new System.Drawing.Size(110, 23);
            this.btnUserVariables.TabIndex = 5;
            this.btnUserVariables.Text = "User Variables...";
            this.btnUserVariables.UseVisualStyleBackColor = true;
            this.btnUserVariables.Click += new System.EventHandler(this.btnUserVariables_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(316, 262);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 6;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(397, 262);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // EventWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 297);
            this.Controls.Add(this.chkTracking);
            this.Controls.Add(this.lblRules);
            this.Controls.Add(this.lstRules);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnUserVariables);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EventWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Event Wizard";
            this.Load += new System.EventHandler(this.EventWizard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
