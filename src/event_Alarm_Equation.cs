using System;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// The event editor: one rule "IF event A operator event B THEN actions". Its combo boxes list
    /// the unit's events, category first (EventPTA), then the item within it (EventPTB);
    /// alarmFormat uses the same lists to name the events of a rule. After OK, eventA, eventB and
    /// rule hold what was chosen.
    /// </summary>
    public class event_Alarm_Equation : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblEventA;
        private ComboBox cmbEventA;
        private ComboBox cmbItemA;
        private Label lblOperator;
        private ComboBox cmbOperator;
        private Label lblEventB;
        private ComboBox cmbEventB;
        private ComboBox cmbItemB;
        private CheckBox chkMessage;
        private NumericUpDown numMessage;
        private CheckBox chkLog;
        private Button btnOK;
        private Button btnCancel;

        public eventComboboxItem eventA;
        public eventComboboxItem eventB;
        public alarmFormat rule = new alarmFormat();

        public event_Alarm_Equation()
        {
            InitializeComponent();
            setupPrimaryEventCombobox(cmbEventA);
            setupPrimaryEventCombobox(cmbEventB);
            foreach (OPERATORS op in Enum.GetValues(typeof(OPERATORS)))
                cmbOperator.Items.Add(op);
            cmbOperator.SelectedItem = OPERATORS.TRUE;
            cmbEventA.SelectedIndex = 0;
            cmbEventB.SelectedIndex = 0;
        }

        /// <summary>
        /// One entry per EVENT_CATEGORY; EventPTA is the category.
        /// </summary>
        public void setupPrimaryEventCombobox(ComboBox box)
        {
            box.Items.Clear();
            foreach (EVENT_CATEGORY category in Enum.GetValues(typeof(EVENT_CATEGORY)))
                box.Items.Add(new eventComboboxItem(category.ToString(), (byte)category, 0));
        }

        /// <summary>
        /// The items of one category; EventPTB is the item. Timers, variables, triggers and
        /// constants are numbered from 1.
        /// </summary>
        public void setupSecondaryEventCombobox(ComboBox box, byte category)
        {
            box.Items.Clear();
            Type items = null;
            int count = 0;
            string name = "";
            switch ((EVENT_CATEGORY)category)
            {
                case EVENT_CATEGORY.SD: items = typeof(SD); break;
                case EVENT_CATEGORY.BATTERY: items = typeof(BATTERY); break;
                case EVENT_CATEGORY.SYSTEM: items = typeof(SYS); break;
                case EVENT_CATEGORY.BUTTON: items = typeof(BUTTON); break;
                case EVENT_CATEGORY.USB: items = typeof(USB); break;
                case EVENT_CATEGORY.IO: items = typeof(IO); break;
                case EVENT_CATEGORY.IRIDIUM: items = typeof(IRIDIUM); break;
                case EVENT_CATEGORY.GSM: items = typeof(GSM); break;
                case EVENT_CATEGORY.TRACK: items = typeof(TRACKING); break;
                case EVENT_CATEGORY.SSAS: items = typeof(SSAS); break;
                case EVENT_CATEGORY.TIME: items = typeof(TIME); break;
                case EVENT_CATEGORY.HEAD: items = typeof(HEAD); break;
                case EVENT_CATEGORY.TIMER: count = (int)ALARM_GLOBALS.TIMERS; name = "Timer "; break;
                case EVENT_CATEGORY.VARB: count = 8; name = "Variable "; break;
                case EVENT_CATEGORY.TRIG: count = 32; name = "Trigger "; break;
                case EVENT_CATEGORY.CONST: count = (int)ALARM_GLOBALS.CONST; name = "Constant "; break;
            }
            if (items != null)
            {
                foreach (object item in Enum.GetValues(items))
                    if (item.ToString() != "MAX")
                        box.Items.Add(new eventComboboxItem(item.ToString(), category, Convert.ToByte(item)));
            }
            for (int i = 0; i < count; i++)
                box.Items.Add(new eventComboboxItem(name + (i + 1), category, (byte)i));
        }

        private void cmbEventA_SelectedIndexChanged(object sender, EventArgs e)
        {
            setupSecondaryEventCombobox(cmbItemA, ((eventComboboxItem)cmbEventA.SelectedItem).EventPTA);
            cmbItemA.SelectedIndex = 0;
        }

        private void cmbEventB_SelectedIndexChanged(object sender, EventArgs e)
        {
            setupSecondaryEventCombobox(cmbItemB, ((eventComboboxItem)cmbEventB.SelectedItem).EventPTA);
            cmbItemB.SelectedIndex = 0;
        }

        /// <summary>
        /// IS TRUE tests event A alone, so event B is not asked for.
        /// </summary>
        private void cmbOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool twoEvents = (OPERATORS)cmbOperator.SelectedItem != OPERATORS.TRUE;
            cmbEventB.Enabled = twoEvents;
            cmbItemB.Enabled = twoEvents;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            eventA = (eventComboboxItem)cmbItemA.SelectedItem;
            rule.alarmOP = (byte)(OPERATORS)cmbOperator.SelectedItem;
            if (rule.alarmOP != (byte)OPERATORS.TRUE)
                eventB = (eventComboboxItem)cmbItemB.SelectedItem;
            if (chkMessage.Checked)
            {
                rule.alarmACT |= (byte)ALARM_ACTION.MSG;
                rule.alarmMORE = (byte)numMessage.Value;
            }
            if (chkLog.Checked)
                rule.alarmACT |= (byte)ALARM_ACTION.LOG;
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
            this.lblEventA = new System.Windows.Forms.Label();
            this.cmbEventA = new System.Windows.Forms.ComboBox();
            this.cmbItemA = new System.Windows.Forms.ComboBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.cmbOperator = new System.Windows.Forms.ComboBox();
            this.lblEventB = new System.Windows.Forms.Label();
            this.cmbEventB = new System.Windows.Forms.ComboBox();
            this.cmbItemB = new System.Windows.Forms.ComboBox();
            this.chkMessage = new System.Windows.Forms.CheckBox();
            this.numMessage = new System.Windows.Forms.NumericUpDown();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEventA
            // 
            this.lblEventA.AutoSize = true;
            this.lblEventA.Location = new System.Drawing.Point(12, 15);
            this.lblEventA.Name = "lblEventA";
            this.lblEventA.Size = new System.Drawing.Size(17, 13);
            this.lblEventA.TabIndex = 0;
            this.lblEventA.Text = "IF";
            // 
            // cmbEventA
            // 
            this.cmbEventA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventA.Location = new System.Drawing.Point(80, 12);
            this.cmbEventA.Name = "cmbEventA";
            this.cmbEventA.Size = new System.Drawing.Size(120, 21);
            this.cmbEventA.TabIndex = 1;
            this.cmbEventA.SelectedIndexChanged += new System.EventHandler(this.cmbEventA_SelectedIndexChanged);
            // 
            // cmbItemA
            // 
            this.cmbItemA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemA.Location = new System.Drawing.Point(206, 12);
            this.cmbItemA.Name = "cmbItemA";
            this.cmbItemA.Size = new System.Drawing.Size(150, 21);
            this.cmbItemA.TabIndex = 2;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(12, 42);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(48, 13);
            this.lblOperator.TabIndex = 3;
            this.lblOperator.Text = "Operator";
            // 
            // cmbOperator
            // 
            this.cmbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperator.Location = new System.Drawing.Point(80, 39);
            this.cmbOperator.Name = "cmbOperator";
            this.cmbOperator.Size = new System.Drawing.Size(120, 21);
            this.cmbOperator.TabIndex = 4;
            this.cmbOperator.SelectedIndexChanged += new System.EventHandler(this.cmbOperator_SelectedIndexChanged);
            // 
            // lblEventB
            // 
            this.lblEventB.AutoSize = true;
            this.lblEventB.Location = new System.Drawing.Point(12, 69);
            this.lblEventB.Name = "lblEventB";
            this.lblEventB.Size = new System.Drawing.Size(45, 13);
            this.lblEventB.TabIndex = 5;
            this.lblEventB.Text = "Event B";
            // 
            // cmbEventB
            // 
            this.cmbEventB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventB.Location = new System.Drawing.Point(80, 66);
            this.cmbEventB.Name = "cmbEventB";
            this.cmbEventB.Size = new System.Drawing.Size(120, 21);
            this.cmbEventB.TabIndex = 6;
            this.cmbEventB.SelectedIndexChanged += new System.EventHandler(this.cmbEventB_SelectedIndexChanged);
            // 
            // cmbItemB
            // 
            this.cmbItemB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemB.Location = new System.Drawing.Point(206, 66);
            this.cmbItemB.Name = "cmbItemB";
            this.cmbItemB.Size = new System.Drawing.Size(150, 21);
            this.cmbItemB.TabIndex = 7;
            // 
            // chkMessage
            // 
            this.chkMessage.AutoSize = true;
            this.chkMessage.Location = new System.Drawing.Point(15, 100);
            this.chkMessage.Name = "chkMessage";
            this.chkMessage.Size = new System.Drawing.Size(140, 17);
            this.chkMessage.TabIndex = 8;
            this.chkMessage.Text = "THEN send message";
            this.chkMessage.UseVisualStyleBackColor = true;
            // 
            // numMessage
            // 
            this.numMessage.Location = new System.Drawing.Point(206, 99);
            this.numMessage.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numMessage.Name = "numMessage";
            this.numMessage.Size = new System.Drawing.Size(60, 20);
            this.numMessage.TabIndex = 9;
            this.numMessage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Location = new System.Drawing.Point(15, 126);
            this.chkLog.Name = "chkLog";
            this.chkLog.Size = new System.Drawing.Size(44, 17);
            this.chkLog.TabIndex = 10;
            this.chkLog.Text = "Log";
            this.chkLog.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(200, 156);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(281, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // event_Alarm_Equation
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(368, 191);
            this.Controls.Add(this.lblEventA);
            this.Controls.Add(this.cmbEventA);
            this.Controls.Add(this.cmbItemA);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.cmbOperator);
            this.Controls.Add(this.lblEventB);
            this.Controls.Add(this.cmbEventB);
            this.Controls.Add(this.cmbItemB);
            this.Controls.Add(this.chkMessage);
            this.Controls.Add(this.numMessage);
            this.Controls.Add(this.chkLog);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "event_Alarm_Equation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Event";
            ((System.ComponentModel.ISupportInitialize)(this.numMessage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
