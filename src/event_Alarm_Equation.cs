/*
 * An editor dialog that builds one alarm rule from combo boxes and checked lists. The constructor
 * fills the category, operator, modifier, action and output lists from their enums. It then
 * selects the first category for each event, which fires the SelectedIndexChanged handlers that
 * fill the item boxes. The operator decides whether event B is used. btnOK_Click copies the
 * selections into eventA, eventB, constantB and the bytes of rule, ORing actions and outputs
 * together so each enum value acts as a bit flag.
 */
using System;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// The event editor: one rule "IF event A operator event B THEN actions". Its combo boxes list
    /// the unit's events, category first (EventPTA), then the item within it (EventPTB);
    /// alarmFormat uses the same lists to name the events of a rule. After OK, eventA, eventB and
    /// rule hold what was chosen, and constantB the value of event B when it is a constant.
    /// </summary>
    public class event_Alarm_Equation : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblEventA;
        private ComboBox cmbModA;
        private ComboBox cmbEventA;
        private ComboBox cmbItemA;
        private Label lblOperator;
        private ComboBox cmbOperator;
        private Label lblEventB;
        private ComboBox cmbModB;
        private ComboBox cmbEventB;
        private ComboBox cmbItemB;
        private NumericUpDown numConstant;
        private Label lblActions;
        private CheckedListBox lstActions;
        private CheckedListBox lstOutputs;
        private CheckBox chkOutOn;
        private Label lblMore;
        private NumericUpDown numMore;
        private Button btnOK;
        private Button btnCancel;

        public eventComboboxItem eventA;
        public eventComboboxItem eventB;
        /// <summary>
        /// A new alarmFormat is made with each editor, and btnOK_Click only ORs into alarmACT and
        /// alarmOUT, so those bytes start from whatever a fresh alarmFormat holds.
        /// </summary>
        public alarmFormat rule = new alarmFormat();
        /// <summary>
        /// Set only when the operator is not TRUE. Otherwise constantB and eventB keep their
        /// default values unless the caller has assigned them.
        /// </summary>
        public long constantB;

        public event_Alarm_Equation()
        {
            InitializeComponent();
            setupPrimaryEventCombobox(cmbEventA);
            setupPrimaryEventCombobox(cmbEventB);
            foreach (OPERATORS op in Enum.GetValues(typeof(OPERATORS)))
                cmbOperator.Items.Add(op);
            // Setting TRUE here changes the selection from none, which fires
            // cmbOperator_SelectedIndexChanged and disables the event B controls from the start.
            cmbOperator.SelectedItem = OPERATORS.TRUE;
            // ACT would make the index name another rule, which this editor does not offer.
            foreach (MODIFIERS modifier in Enum.GetValues(typeof(MODIFIERS)))
                if (modifier != MODIFIERS.ACT)
                {
                    cmbModA.Items.Add(modifier);
                    cmbModB.Items.Add(modifier);
                }
            cmbModA.SelectedItem = MODIFIERS.NONE;
            cmbModB.SelectedItem = MODIFIERS.NONE;
            // EXT and MENU need alarmEXT, which the unit is not sent.
            foreach (ALARM_ACTION action in Enum.GetValues(typeof(ALARM_ACTION)))
                if (action != ALARM_ACTION.NONE && action != ALARM_ACTION.EXT && action != ALARM_ACTION.MENU)
                    lstActions.Items.Add(action);
            // NONE is left out of the list, and OUTON gets its own check box, chkOutOn, instead of
            // a list entry.
            foreach (ALARM_OUTPUT output in Enum.GetValues(typeof(ALARM_OUTPUT)))
                if (output != ALARM_OUTPUT.NONE && output != ALARM_OUTPUT.OUTON)
                    lstOutputs.Items.Add(output);
            // Selecting index 0 fires the category handlers, which fill cmbItemA and cmbItemB and
            // show or hide numConstant. Without these two lines the item boxes would stay empty
            // and eventA would come out null in btnOK_Click.
            cmbEventA.SelectedIndex = 0;
            cmbEventB.SelectedIndex = 0;
        }

        /// <summary>
        /// One entry per EVENT_CATEGORY; EventPTA is the category.
        /// </summary>
        public void setupPrimaryEventCombobox(ComboBox box)
        {
            // Clearing first lets a box be refilled without duplicates. Each entry carries 0 as
            // EventPTB; the item box builds its own entries with the real item number.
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
            // A category with its own enum lists that enum, while TIMER, VARB, TRIG and CONST get
            // numbered entries instead. A category with no case leaves items null and count 0, so
            // the box stays empty, and the handlers' SelectedIndex = 0 then throws
            // ArgumentOutOfRangeException.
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
                // Entries named MAX are skipped. EventPTB is the enum value passed through
                // Convert.ToByte, which throws OverflowException for a value above 255.
                foreach (object item in Enum.GetValues(items))
                    if (item.ToString() != "MAX")
                        box.Items.Add(new eventComboboxItem(item.ToString(), category, Convert.ToByte(item)));
            }
            // Displayed numbers start at 1 while EventPTB starts at 0. For TRIG, with count 32,
            // "Trigger 1" stores 0 and "Trigger 32" stores 31.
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
            // The constant box is shown only for the CONST category, but btnOK_Click reads its
            // value whatever category is chosen.
            numConstant.Visible = ((eventComboboxItem)cmbEventB.SelectedItem).EventPTA == (byte)EVENT_CATEGORY.CONST;
        }

        /// <summary>
        /// IS TRUE tests event A alone, so event B is not asked for.
        /// </summary>
        private void cmbOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Enabled is set here; numConstant's visibility is left to
            // cmbEventB_SelectedIndexChanged, so a hidden box still has its Enabled state toggled.
            bool twoEvents = (OPERATORS)cmbOperator.SelectedItem != OPERATORS.TRUE;
            cmbModB.Enabled = twoEvents;
            cmbEventB.Enabled = twoEvents;
            cmbItemB.Enabled = twoEvents;
            numConstant.Enabled = twoEvents;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            eventA = (eventComboboxItem)cmbItemA.SelectedItem;
            rule.alarmMODA = (byte)(MODIFIERS)cmbModA.SelectedItem;
            rule.alarmOP = (byte)(OPERATORS)cmbOperator.SelectedItem;
            // With IS TRUE, eventB, alarmMODB and constantB are not touched, so they keep their
            // earlier values.
            if (rule.alarmOP != (byte)OPERATORS.TRUE)
            {
                eventB = (eventComboboxItem)cmbItemB.SelectedItem;
                rule.alarmMODB = (byte)(MODIFIERS)cmbModB.SelectedItem;
                constantB = (long)numConstant.Value;
            }
            // Each checked action is ORed into one byte. If two checked actions had values 1 and
            // 4, alarmACT would gain 5.
            foreach (ALARM_ACTION action in lstActions.CheckedItems)
                rule.alarmACT |= (byte)action;
            foreach (ALARM_OUTPUT output in lstOutputs.CheckedItems)
                rule.alarmOUT |= (byte)output;
            // OUTON goes into the same alarmOUT byte as the listed outputs.
            if (chkOutOn.Checked)
                rule.alarmOUT |= (byte)ALARM_OUTPUT.OUTON;
            // numMore is limited to 0 to 255 and starts at 1, so this cast to byte cannot
            // overflow.
            rule.alarmMORE = (byte)numMore.Value;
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
            this.cmbModA = new System.Windows.Forms.ComboBox();
            this.cmbEventA = new System.Windows.Forms.ComboBox();
            this.cmbItemA = new System.Windows.Forms.ComboBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.cmbOperator = new System.Windows.Forms.ComboBox();
            this.lblEventB = new System.Windows.Forms.Label();
            this.cmbModB = new System.Windows.Forms.ComboBox();
            this.cmbEventB = new System.Windows.Forms.ComboBox();
            this.cmbItemB = new System.Windows.Forms.ComboBox();
            this.numConstant = new System.Windows.Forms.NumericUpDown();
            this.lblActions = new System.Windows.Forms.Label();
            this.lstActions = new System.Windows.Forms.CheckedListBox();
            this.lstOutputs = new System.Windows.Forms.CheckedListBox();
            this.chkOutOn = new System.Windows.Forms.CheckBox();
            this.lblMore = new System.Windows.Forms.Label();
            this.numMore = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numConstant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMore)).BeginInit();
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
            // cmbModA
            // 
            this.cmbModA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModA.Location = new System.Drawing.Point(80, 12);
            this.cmbModA.Name = "cmbModA";
            this.cmbModA.Size = new System.Drawing.Size(80, 21);
            this.cmbModA.TabIndex = 1;
            // 
            // cmbEventA
            // 
            this.cmbEventA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventA.Location = new System.Drawing.Point(166, 12);
            this.cmbEventA.Name = "cmbEventA";
            this.cmbEventA.Size = new System.Drawing.Size(120, 21);
            this.cmbEventA.TabIndex = 2;
            this.cmbEventA.SelectedIndexChanged += new System.EventHandler(this.cmbEventA_SelectedIndexChanged);
            // 
            // cmbItemA
            // 
            this.cmbItemA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemA.Location = new System.Drawing.Point(292, 12);
            this.cmbItemA.Name = "cmbItemA";
            this.cmbItemA.Size = new System.Drawing.Size(150, 21);
            this.cmbItemA.TabIndex = 3;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(12, 42);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(48, 13);
            this.lblOperator.TabIndex = 4;
            this.lblOperator.Text = "Operator";
            // 
            // cmbOperator
            // 
            this.cmbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperator.Location = new System.Drawing.Point(80, 39);
            this.cmbOperator.Name = "cmbOperator";
            this.cmbOperator.Size = new System.Drawing.Size(120, 21);
            this.cmbOperator.TabIndex = 5;
            this.cmbOperator.SelectedIndexChanged += new System.EventHandler(this.cmbOperator_SelectedIndexChanged);
            // 
            // lblEventB
            // 
            this.lblEventB.AutoSize = true;
            this.lblEventB.Location = new System.Drawing.Point(12, 69);
            this.lblEventB.Name = "lblEventB";
            this.lblEventB.Size = new System.Drawing.Size(45, 13);
            this.lblEventB.TabIndex = 6;
            this.lblEventB.Text = "Event B";
            // 
            // cmbModB
            // 
            this.cmbModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModB.Location = new System.Drawing.Point(80, 66);
            this.cmbModB.Name = "cmbModB";
            this.cmbModB.Size = new System.Drawing.Size(80, 21);
            this.cmbModB.TabIndex = 7;
            // 
            // cmbEventB
            // 
            this.cmbEventB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventB.Location = new System.Drawing.Point(166, 66);
            this.cmbEventB.Name = "cmbEventB";
            this.cmbEventB.Size = new System.Drawing.Size(120, 21);
            this.cmbEventB.TabIndex = 8;
            this.cmbEventB.SelectedIndexChanged += new System.EventHandler(this.cmbEventB_SelectedIndexChanged);
            // 
            // cmbItemB
            // 
            this.cmbItemB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemB.Location = new System.Drawing.Point(292, 66);
            this.cmbItemB.Name = "cmbItemB";
            this.cmbItemB.Size = new System.Drawing.Size(150, 21);
            this.cmbItemB.TabIndex = 9;
            // 
            // numConstant
            // 
            this.numConstant.Location = new System.Drawing.Point(448, 67);
            this.numConstant.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numConstant.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numConstant.Name = "numConstant";
            this.numConstant.Size = new System.Drawing.Size(90, 20);
            this.numConstant.TabIndex = 10;
            this.numConstant.Visible = false;
            // 
            // lblActions
            // 
            this.lblActions.AutoSize = true;
            this.lblActions.Location = new System.Drawing.Point(12, 100);
            this.lblActions.Name = "lblActions";
            this.lblActions.Size = new System.Drawing.Size(37, 13);
            this.lblActions.TabIndex = 11;
            this.lblActions.Text = "THEN";
            // 
            // lstActions
            // 
            this.lstActions.CheckOnClick = true;
            this.lstActions.Location = new System.Drawing.Point(80, 97);
            this.lstActions.Name = "lstActions";
            this.lstActions.Size = new System.Drawing.Size(120, 94);
            this.lstActions.TabIndex = 12;
            // 
            // lstOutputs
            // 
            this.lstOutputs.CheckOnClick = true;
            this.lstOutputs.Location = new System.Drawing.Point(206, 97);
            this.lstOutputs.Name = "lstOutputs";
            this.lstOutputs.Size = new System.Drawing.Size(120, 94);
            this.lstOutputs.TabIndex = 13;
            // 
            // chkOutOn
            // 
            this.chkOutOn.AutoSize = true;
            this.chkOutOn.Location = new System.Drawing.Point(332, 97);
            this.chkOutOn.Name = "chkOutOn";
            this.chkOutOn.Size = new System.Drawing.Size(75, 17);
            this.chkOutOn.TabIndex = 14;
            this.chkOutOn.Text = "On / High";
            this.chkOutOn.UseVisualStyleBackColor = true;
            // 
            // lblMore
            // 
            this.lblMore.AutoSize = true;
            this.lblMore.Location = new System.Drawing.Point(332, 126);
            this.lblMore.Name = "lblMore";
            this.lblMore.Size = new System.Drawing.Size(44, 13);
            this.lblMore.TabIndex = 15;
            this.lblMore.Text = "Number";
            // 
            // numMore
            // 
            this.numMore.Location = new System.Drawing.Point(390, 124);
            this.numMore.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numMore.Name = "numMore";
            this.numMore.Size = new System.Drawing.Size(60, 20);
            this.numMore.TabIndex = 16;
            this.numMore.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(382, 200);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(463, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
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
            this.ClientSize = new System.Drawing.Size(550, 235);
            this.Controls.Add(this.lblEventA);
            this.Controls.Add(this.cmbModA);
            this.Controls.Add(this.cmbEventA);
            this.Controls.Add(this.cmbItemA);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.cmbOperator);
            this.Controls.Add(this.lblEventB);
            this.Controls.Add(this.cmbModB);
            this.Controls.Add(this.cmbEventB);
            this.Controls.Add(this.cmbItemB);
            this.Controls.Add(this.numConstant);
            this.Controls.Add(this.lblActions);
            this.Controls.Add(this.lstActions);
            this.Controls.Add(this.lstOutputs);
            this.Controls.Add(this.chkOutOn);
            this.Controls.Add(this.lblMore);
            this.Controls.Add(this.numMore);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "event_Alarm_Equation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Event";
            ((System.ComponentModel.ISupportInitialize)(this.numConstant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMore)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
