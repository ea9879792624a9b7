/*
 * Edits three groups of user settings held in an alarm object: eight strings, thirty-two on/off
 * triggers and eight variables. The constructor keeps the alarm in a field, builds the controls,
 * then copies each array slot into its control, where slot i goes to the control numbered i+1.
 * Edits stay in the controls until Apply copies every slot back in the same order and closes the
 * form. Cancel closes without writing anything, so the alarm keeps its old values. A help button
 * tries to open a PDF manual stored beside the executable and shows an error box if that fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// Modal-style dialog with no title-bar close box, so the Cancel and Apply buttons are the
    /// on-screen ways to leave it.
    /// </summary>
    public class event_user_variables : Form
    {
        /// <summary>
        /// The ref parameter is read only once, into the alarms field, and Apply writes through
        /// that field. Reassigning the caller's variable later does not change which alarm this
        /// form edits. The arrays must hold at least 8 strings, 32 triggers and 8 variables, or
        /// construction throws IndexOutOfRangeException partway through.
        /// </summary>
        public event_user_variables(ref alarm _alarms)
        {
            // InitializeComponent never assigns components, so it stays null and the null check in
            // Dispose skips it.
            components = null;
            this.alarms = _alarms;
            // Must run before the copies below, because it creates the text boxes and check boxes
            // they write to; moving it later would throw NullReferenceException.
            InitializeComponent();
            // String slots 0..7 map to string1TextBox..string8TextBox. MaxLength 10 limits only
            // what the user types, not this assignment, so a longer stored string shows in full
            // and goes back unchanged unless edited.
            this.string1TextBox.Text = this.alarms.userStrings[0];
            this.string2TextBox.Text = this.alarms.userStrings[1];
            this.string3TextBox.Text = this.alarms.userStrings[2];
            this.string4TextBox.Text = this.alarms.userStrings[3];
            this.string5TextBox.Text = this.alarms.userStrings[4];
            this.string6TextBox.Text = this.alarms.userStrings[5];
            this.string7TextBox.Text = this.alarms.userStrings[6];
            this.string8TextBox.Text = this.alarms.userStrings[7];
            // Trigger slots 0..31 map to triggerCheckbox1..32, laid out in four columns of eight;
            // for example, userTriggers[8] drives the box labelled 9 at the top of the second
            // column.
            this.triggerCheckbox1.Checked = this.alarms.userTriggers[0];
            this.triggerCheckbox2.Checked = this.alarms.userTriggers[1];
            this.triggerCheckbox3.Checked = this.alarms.userTriggers[2];
            this.triggerCheckbox4.Checked = this.alarms.userTriggers[3];
            this.triggerCheckbox5.Checked = this.alarms.userTriggers[4];
            this.triggerCheckbox6.Checked = this.alarms.userTriggers[5];
            this.triggerCheckbox7.Checked = this.alarms.userTriggers[6];
            this.triggerCheckbox8.Checked = this.alarms.userTriggers[7];
            this.triggerCheckbox9.Checked = this.alarms.userTriggers[8];
            this.triggerCheckbox10.Checked = this.alarms.userTriggers[9];
            this.triggerCheckbox11.Checked = this.alarms.userTriggers[10];
            this.triggerCheckbox12.Checked = this.alarms.userTriggers[11];
            this.triggerCheckbox13.Checked = this.alarms.userTriggers[12];
            this.triggerCheckbox14.Checked = this.alarms.userTriggers[13];
            this.triggerCheckbox15.Checked = this.alarms.userTriggers[14];
            this.triggerCheckbox16.Checked = this.alarms.userTriggers[15];
            this.triggerCheckbox17.Checked = this.alarms.userTriggers[16];
            this.triggerCheckbox18.Checked = this.alarms.userTriggers[17];
            this.triggerCheckbox19.Checked = this.alarms.userTriggers[18];
            this.triggerCheckbox20.Checked = this.alarms.userTriggers[19];
            this.triggerCheckbox21.Checked = this.alarms.userTriggers[20];
            this.triggerCheckbox22.Checked = this.alarms.userTriggers[21];
            this.triggerCheckbox23.Checked = this.alarms.userTriggers[22];
            this.triggerCheckbox24.Checked = this.alarms.userTriggers[23];
            this.triggerCheckbox25.Checked = this.alarms.userTriggers[24];
            this.triggerCheckbox26.Checked = this.alarms.userTriggers[25];
            this.triggerCheckbox27.Checked = this.alarms.userTriggers[26];
            this.triggerCheckbox28.Checked = this.alarms.userTriggers[27];
            this.triggerCheckbox29.Checked = this.alarms.userTriggers[28];
            this.triggerCheckbox30.Checked = this.alarms.userTriggers[29];
            this.triggerCheckbox31.Checked = this.alarms.userTriggers[30];
            this.triggerCheckbox32.Checked = this.alarms.userTriggers[31];
            // Variable slots 0..7 map to variableTextbox1..8. These boxes set no MaxLength and the
            // code does no parsing or checking, so any text round-trips as typed.
            this.variableTextbox1.Text = this.alarms.userVariables[0];
            this.variableTextbox2.Text = this.alarms.userVariables[1];
            this.variableTextbox3.Text = this.alarms.userVariables[2];
            this.variableTextbox4.Text = this.alarms.userVariables[3];
            this.variableTextbox5.Text = this.alarms.userVariables[4];
            this.variableTextbox6.Text = this.alarms.userVariables[5];
            this.variableTextbox7.Text = this.alarms.userVariables[6];
            this.variableTextbox8.Text = this.alarms.userVariables[7];
        }

        /// <summary>
        /// Wired to Load but empty; all loading from the alarm happens in the constructor, before
        /// the form is shown.
        /// </summary>
        private void event_user_variables_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cancels the current session and exits the form
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Apply handler. Overwrites all 48 slots, changed or not, using the same index mapping as
        /// the constructor, so the two lists must stay in step when a control is added or
        /// renumbered.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            this.alarms.userStrings[0] = this.string1TextBox.Text;
            this.alarms.userStrings[1] = this.string2TextBox.Text;
            this.alarms.userStrings[2] = this.string3TextBox.Text;
            this.alarms.userStrings[3] = this.string4TextBox.Text;
            this.alarms.userStrings[4] = this.string5TextBox.Text;
            this.alarms.userStrings[5] = this.string6TextBox.Text;
            this.alarms.userStrings[6] = this.string7TextBox.Text;
            this.alarms.userStrings[7] = this.string8TextBox.Text;
            this.alarms.userTriggers[0] = this.triggerCheckbox1.Checked;
            this.alarms.userTriggers[1] = this.triggerCheckbox2.Checked;
            this.alarms.userTriggers[2] = this.triggerCheckbox3.Checked;
            this.alarms.userTriggers[3] = this.triggerCheckbox4.Checked;
            this.alarms.userTriggers[4] = this.triggerCheckbox5.Checked;
            this.alarms.userTriggers[5] = this.triggerCheckbox6.Checked;
            this.alarms.userTriggers[6] = this.triggerCheckbox7.Checked;
            this.alarms.userTriggers[7] = this.triggerCheckbox8.Checked;
            this.alarms.userTriggers[8] = this.triggerCheckbox9.Checked;
            this.alarms.userTriggers[9] = this.triggerCheckbox10.Checked;
            this.alarms.userTriggers[10] = this.triggerCheckbox11.Checked;
            this.alarms.userTriggers[11] = this.triggerCheckbox12.Checked;
            this.alarms.userTriggers[12] = this.triggerCheckbox13.Checked;
            this.alarms.userTriggers[13] = this.triggerCheckbox14.Checked;
            this.alarms.userTriggers[14] = this.triggerCheckbox15.Checked;
            this.alarms.userTriggers[15] = this.triggerCheckbox16.Checked;
            this.alarms.userTriggers[16] = this.triggerCheckbox17.Checked;
            this.alarms.userTriggers[17] = this.triggerCheckbox18.Checked;
            this.alarms.userTriggers[18] = this.triggerCheckbox19.Checked;
            this.alarms.userTriggers[19] = this.triggerCheckbox20.Checked;
            this.alarms.userTriggers[20] = this.triggerCheckbox21.Checked;
            this.alarms.userTriggers[21] = this.triggerCheckbox22.Checked;
            this.alarms.userTriggers[22] = this.triggerCheckbox23.Checked;
            this.alarms.userTriggers[23] = this.triggerCheckbox24.Checked;
            this.alarms.userTriggers[24] = this.triggerCheckbox25.Checked;
            this.alarms.userTriggers[25] = this.triggerCheckbox26.Checked;
            this.alarms.userTriggers[26] = this.triggerCheckbox27.Checked;
            this.alarms.userTriggers[27] = this.triggerCheckbox28.Checked;
            this.alarms.userTriggers[28] = this.triggerCheckbox29.Checked;
            this.alarms.userTriggers[29] = this.triggerCheckbox30.Checked;
            this.alarms.userTriggers[30] = this.triggerCheckbox31.Checked;
            this.alarms.userTriggers[31] = this.triggerCheckbox32.Checked;
            this.alarms.userVariables[0] = this.variableTextbox1.Text;
            this.alarms.userVariables[1] = this.variableTextbox2.Text;
            this.alarms.userVariables[2] = this.variableTextbox3.Text;
            this.alarms.userVariables[3] = this.variableTextbox4.Text;
            this.alarms.userVariables[4] = this.variableTextbox5.Text;
            this.alarms.userVariables[5] = this.variableTextbox6.Text;
            this.alarms.userVariables[6] = this.variableTextbox7.Text;
            this.alarms.userVariables[7] = this.variableTextbox8.Text;
            // Closing comes after the writes, so the caller sees the new values as soon as the
            // dialog is gone. If a write throws, the slots written before it keep their new values
            // and the form stays open.
            Close();
        }

        /// <summary>
        /// Help button. The path is the folder of the running executable plus a fixed Documentation
        /// subpath, so the manual has to be deployed there.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            // The bare catch swallows any exception from Start, for example a missing file or no
            // program registered for PDF, and turns it into a message box instead of crashing the
            // dialog.
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = Application.StartupPath + @"\Documentation\DalraRo Management System_manual.pdf";
                p.Start();
            }
            catch
            {
                MessageBox.Show("There was a problem opening up the help PDF file", "ERROR");
            }
        }

        /// <summary>
        /// Because components is null, only base.Dispose does any work here; it also disposes the
        /// child controls held in the form's Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, sets positions and tab order inside the three group boxes and
        /// hooks up the three button Click handlers and the Load handler. Layout is suspended while
        /// controls are added and resumed at the end, so positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(event_user_variables));
            this.variableGRPBOX = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.variableTextbox8 = new System.Windows.Forms.TextBox();
            this.variableTextbox7 = new System.Windows.Forms.TextBox();
            this.variableTextbox6 = new System.Windows.Forms.TextBox();
            this.variableTextbox5 = new System.Windows.Forms.TextBox();
            this.variableTextbox4 = new System.Windows.Forms.TextBox();
            this.variableTextbox3 = new System.Windows.Forms.TextBox();
            this.variableTextbox2 = new System.Windows.Forms.TextBox();
            this.variableTextbox1 = new System.Windows.Forms.TextBox();
            this.triggerGRPBOX = new System.Windows.Forms.GroupBox();
            this.triggerCheckbox32 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox31 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox30 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox29 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox28 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox27 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox26 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox25 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox24 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox23 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox22 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox21 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox20 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox19 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox18 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox17 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox16 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox15 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox14 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox13 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox12 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox11 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox10 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox9 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox8 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox7 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox6 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox5 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox4 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox3 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox2 = new System.Windows.Forms.CheckBox();
            this.triggerCheckbox1 = new System.Windows.Forms.CheckBox();
            this.stringGRPBOX = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.string8TextBox = new System.Windows.Forms.TextBox();
            this.string7TextBox = new System.Windows.Forms.TextBox();
            this.string6TextBox = new System.Windows.Forms.TextBox();
            this.string5TextBox = new System.Windows.Forms.TextBox();
            this.string4TextBox = new System.Windows.Forms.TextBox();
            this.string3TextBox = new System.Windows.Forms.TextBox();
            this.string2TextBox = new System.Windows.Forms.TextBox();
            this.string1TextBox = new System.Windows.Forms.TextBox();
            this.button12 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.variableGRPBOX.SuspendLayout();
            this.triggerGRPBOX.SuspendLayout();
            this.stringGRPBOX.SuspendLayout();
            this.SuspendLayout();
            // 
            // variableGRPBOX
            // 
            this.variableGRPBOX.Controls.Add(this.label20);
            this.variableGRPBOX.Controls.Add(this.label21);
            this.variableGRPBOX.Controls.Add(this.label22);
            this.variableGRPBOX.Controls.Add(this.label23);
            this.variableGRPBOX.Controls.Add(this.label24);
            this.variableGRPBOX.Controls.Add(this.label25);
            this.variableGRPBOX.Controls.Add(this.label26);
            this.variableGRPBOX.Controls.Add(this.label27);
            this.variableGRPBOX.Controls.Add(this.variableTextbox8);
            this.variableGRPBOX.Controls.Add(this.variableTextbox7);
            this.variableGRPBOX.Controls.Add(this.variableTextbox6);
            this.variableGRPBOX.Controls.Add(this.variableTextbox5);
            this.variableGRPBOX.Controls.Add(this.variableTextbox4);
            this.variableGRPBOX.Controls.Add(this.variableTextbox3);
            this.variableGRPBOX.Controls.Add(this.variableTextbox2);
            this.variableGRPBOX.Controls.Add(this.variableTextbox1);
            this.variableGRPBOX.Location = new System.Drawing.Point(369, 13);
            this.variableGRPBOX.Name = "variableGRPBOX";
            this.variableGRPBOX.Size = new System.Drawing.Size(78, 232);
            this.variableGRPBOX.TabIndex = 21;
            this.variableGRPBOX.TabStop = false;
            this.variableGRPBOX.Text = "Variables";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(1, 205);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(13, 13);
            this.label20.TabIndex = 15;
            this.label20.Text = "8";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(1, 179);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(13, 13);
            this.label21.TabIndex = 14;
            this.label21.Text = "7";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(1, 153);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(13, 13);
            this.label22.TabIndex = 13;
            this.label22.Text = "6";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(1, 127);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(13, 13);
            this.label23.TabIndex = 12;
            this.label23.Text = "5";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(1, 101);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(13, 13);
            this.label24.TabIndex = 11;
            this.label24.Text = "4";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(1, 75);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(13, 13);
            this.label25.TabIndex = 10;
            this.label25.Text = "3";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(1, 48);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(13, 13);
            this.label26.TabIndex = 9;
            this.label26.Text = "2";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(1, 23);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(13, 13);
            this.label27.TabIndex = 8;
            this.label27.Text = "1";
            // 
            // variableTextbox8
            // 
            this.variableTextbox8.Location = new System.Drawing.Point(20, 202);
            this.variableTextbox8.Name = "variableTextbox8";
            this.variableTextbox8.Size = new System.Drawing.Size(43, 20);
            this.variableTextbox8.TabIndex = 7;
            // 
            // variableTextbox7
            // 
            this.variableTextbox7.Location = new System.Drawing.Point(20, 176);
            this.variableTextbox7.Name = "variableTextbox7";
            this.variableTextbox7.Size = new System.Drawing.Size(43, 20);
            this.variableTextbox7.TabIndex = 6;
            // 
            // variableTextbox6
            // 
            this.variableTextbox6.Location = new System.Drawing.Point(20, 150);
            this.variableTextbox6.Name = "variableTextbox6";
            this.variableTextbox6.Size = new System.Drawing.Size(43, 20);
            this.variableTextbox6.TabIndex = 5;
            // 
            // variableTextbox5
            // 
            this.variableTextbox5.Location = new System.Drawing.Point(20, 124);
            this.variableTextbox5.Name = "variableTextbox5";
            this.variableTextbox5.Size = new System.Drawing.Size(43, 20);
            this.variableTextbox5.TabIndex = 4;
            // 
            // variableTextbox4
            // 
            this.variableTextbox4.Location = new System.Drawing.Point(20, 98);
            this.variableTextbox4.Name = "variableTextbox4";
            this.variableTextbox4.Size = new System.Drawing.Size(43, 20);
            this.variableTextbox4.TabIndex = 3;
            // 
            // variableTextbox3
            // 
            this.variableTextbox3.Location = new System.Drawing.Point(20, 72);
            this.variableTextbox3.Name = "variableTextbox3";
            this.variableTextbox3.Size = new System.Drawing.Size(43, 20);
            this.variableTextbox3.TabIndex = 2;
            // 
            // variableTextbox2
            // 
            this.variableTextbox2.Location = new System.Drawing.Point(20, 46);
            this.variableTextbox2.Name = "variableTextbox2";
            this.variableTextbox2.Size = new System.Drawing.Size(43, 20);
            this.variableTextbox2.TabIndex = 1;
            // 
            // variableTextbox1
            // 
            this.variableTextbox1.Location = new System.Drawing.Point(20, 20);
            this.variableTextbox1.Name = "variableTextbox1";
            this.variableTextbox1.Size = new System.Drawing.Size(43, 20);
            this.variableTextbox1.TabIndex = 0;
            // 
            // triggerGRPBOX
            // 
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox32);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox31);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox30);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox29);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox28);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox27);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox26);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox25);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox24);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox23);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox22);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox21);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox20);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox19);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox18);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox17);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox16);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox15);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox14);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox13);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox12);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox11);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox10);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox9);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox8);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox7);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox6);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox5);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox4);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox3);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox2);
            this.triggerGRPBOX.Controls.Add(this.triggerCheckbox1);
            this.triggerGRPBOX.Location = new System.Drawing.Point(148, 13);
            this.triggerGRPBOX.Name = "triggerGRPBOX";
            this.triggerGRPBOX.Size = new System.Drawing.Size(215, 232);
            this.triggerGRPBOX.TabIndex = 20;
            this.triggerGRPBOX.TabStop = false;
            this.triggerGRPBOX.Text = "Triggers";
            // 
            // triggerCheckbox32
            // 
            this.triggerCheckbox32.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox32.AutoSize = true;
            this.triggerCheckbox32.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox32.Location = new System.Drawing.Point(164, 206);
            this.triggerCheckbox32.Name = "triggerCheckbox32";
            this.triggerCheckbox32.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox32.TabIndex = 31;
            this.triggerCheckbox32.Text = "32";
            this.triggerCheckbox32.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox31
            // 
            this.triggerCheckbox31.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox31.AutoSize = true;
            this.triggerCheckbox31.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox31.Location = new System.Drawing.Point(164, 179);
            this.triggerCheckbox31.Name = "triggerCheckbox31";
            this.triggerCheckbox31.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox31.TabIndex = 30;
            this.triggerCheckbox31.Text = "31";
            this.triggerCheckbox31.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox30
            // 
            this.triggerCheckbox30.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox30.AutoSize = true;
            this.triggerCheckbox30.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox30.Location = new System.Drawing.Point(164, 153);
            this.triggerCheckbox30.Name = "triggerCheckbox30";
            this.triggerCheckbox30.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox30.TabIndex = 29;
            this.triggerCheckbox30.Text = "30";
            this.triggerCheckbox30.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox29
            // 
            this.triggerCheckbox29.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox29.AutoSize = true;
            this.triggerCheckbox29.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox29.Location = new System.Drawing.Point(164, 127);
            this.triggerCheckbox29.Name = "triggerCheckbox29";
            this.triggerCheckbox29.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox29.TabIndex = 28;
            this.triggerCheckbox29.Text = "29";
            this.triggerCheckbox29.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox28
            // 
            this.triggerCheckbox28.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.triggerCheckbox28.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox28.AutoSize = true;
            this.triggerCheckbox28.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox28.Location = new System.Drawing.Point(164, 101);
            this.triggerCheckbox28.Name = "triggerCheckbox28";
            this.triggerCheckbox28.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox28.TabIndex = 27;
            this.triggerCheckbox28.Text = "28";
            this.triggerCheckbox28.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox27
            // 
            this.triggerCheckbox27.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox27.AutoSize = true;
            this.triggerCheckbox27.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox27.Location = new System.Drawing.Point(164, 75);
            this.triggerCheckbox27.Name = "triggerCheckbox27";
            this.triggerCheckbox27.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox27.TabIndex = 26;
            this.triggerCheckbox27.Text = "27";
            this.triggerCheckbox27.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox26
            // 
            this.triggerCheckbox26.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox26.AutoSize = true;
            this.triggerCheckbox26.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox26.Location = new System.Drawing.Point(164, 49);
            this.triggerCheckbox26.Name = "triggerCheckbox26";
            this.triggerCheckbox26.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox26.TabIndex = 25;
            this.triggerCheckbox26.Text = "26";
            this.triggerCheckbox26.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox25
            // 
            this.triggerCheckbox25.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox25.AutoSize = true;
            this.triggerCheckbox25.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox25.Location = new System.Drawing.Point(164, 22);
            this.triggerCheckbox25.Name = "triggerCheckbox25";
            this.triggerCheckbox25.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox25.TabIndex = 24;
            this.triggerCheckbox25.Text = "25";
            this.triggerCheckbox25.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox24
            // 
            this.triggerCheckbox24.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox24.AutoSize = true;
            this.triggerCheckbox24.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox24.Location = new System.Drawing.Point(115, 206);
            this.triggerCheckbox24.Name = "triggerCheckbox24";
            this.triggerCheckbox24.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox24.TabIndex = 23;
            this.triggerCheckbox24.Text = "24";
            this.triggerCheckbox24.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox23
            // 
            this.triggerCheckbox23.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox23.AutoSize = true;
            this.triggerCheckbox23.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox23.Location = new System.Drawing.Point(115, 179);
            this.triggerCheckbox23.Name = "triggerCheckbox23";
            this.triggerCheckbox23.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox23.TabIndex = 22;
            this.triggerCheckbox23.Text = "23";
            this.triggerCheckbox23.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox22
            // 
            this.triggerCheckbox22.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox22.AutoSize = true;
            this.triggerCheckbox22.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox22.Location = new System.Drawing.Point(115, 153);
            this.triggerCheckbox22.Name = "triggerCheckbox22";
            this.triggerCheckbox22.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox22.TabIndex = 21;
            this.triggerCheckbox22.Text = "22";
            this.triggerCheckbox22.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox21
            // 
            this.triggerCheckbox21.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox21.AutoSize = true;
            this.triggerCheckbox21.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox21.Location = new System.Drawing.Point(115, 127);
            this.triggerCheckbox21.Name = "triggerCheckbox21";
            this.triggerCheckbox21.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox21.TabIndex = 20;
            this.triggerCheckbox21.Text = "21";
            this.triggerCheckbox21.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox20
            // 
            this.triggerCheckbox20.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.triggerCheckbox20.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox20.AutoSize = true;
            this.triggerCheckbox20.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox20.Location = new System.Drawing.Point(115, 101);
            this.triggerCheckbox20.Name = "triggerCheckbox20";
            this.triggerCheckbox20.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox20.TabIndex = 19;
            this.triggerCheckbox20.Text = "20";
            this.triggerCheckbox20.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox19
            // 
            this.triggerCheckbox19.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox19.AutoSize = true;
            this.triggerCheckbox19.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox19.Location = new System.Drawing.Point(115, 75);
            this.triggerCheckbox19.Name = "triggerCheckbox19";
            this.triggerCheckbox19.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox19.TabIndex = 18;
            this.triggerCheckbox19.Text = "19";
            this.triggerCheckbox19.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox18
            // 
            this.triggerCheckbox18.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox18.AutoSize = true;
            this.triggerCheckbox18.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox18.Location = new System.Drawing.Point(115, 49);
            this.triggerCheckbox18.Name = "triggerCheckbox18";
            this.triggerCheckbox18.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox18.TabIndex = 17;
            this.triggerCheckbox18.Text = "18";
            this.triggerCheckbox18.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox17
            // 
            this.triggerCheckbox17.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox17.AutoSize = true;
            this.triggerCheckbox17.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox17.Location = new System.Drawing.Point(115, 23);
            this.triggerCheckbox17.Name = "triggerCheckbox17";
            this.triggerCheckbox17.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox17.TabIndex = 16;
            this.triggerCheckbox17.Text = "17";
            this.triggerCheckbox17.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox16
            // 
            this.triggerCheckbox16.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox16.AutoSize = true;
            this.triggerCheckbox16.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox16.Location = new System.Drawing.Point(62, 206);
            this.triggerCheckbox16.Name = "triggerCheckbox16";
            this.triggerCheckbox16.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox16.TabIndex = 15;
            this.triggerCheckbox16.Text = "16";
            this.triggerCheckbox16.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox15
            // 
            this.triggerCheckbox15.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox15.AutoSize = true;
            this.triggerCheckbox15.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox15.Location = new System.Drawing.Point(62, 179);
            this.triggerCheckbox15.Name = "triggerCheckbox15";
            this.triggerCheckbox15.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox15.TabIndex = 14;
            this.triggerCheckbox15.Text = "15";
            this.triggerCheckbox15.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox14
            // 
            this.triggerCheckbox14.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox14.AutoSize = true;
            this.triggerCheckbox14.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox14.Location = new System.Drawing.Point(62, 153);
            this.triggerCheckbox14.Name = "triggerCheckbox14";
            this.triggerCheckbox14.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox14.TabIndex = 13;
            this.triggerCheckbox14.Text = "14";
            this.triggerCheckbox14.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox13
            // 
            this.triggerCheckbox13.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox13.AutoSize = true;
            this.triggerCheckbox13.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox13.Location = new System.Drawing.Point(62, 127);
            this.triggerCheckbox13.Name = "triggerCheckbox13";
            this.triggerCheckbox13.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox13.TabIndex = 12;
            this.triggerCheckbox13.Text = "13";
            this.triggerCheckbox13.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox12
            // 
            this.triggerCheckbox12.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.triggerCheckbox12.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox12.AutoSize = true;
            this.triggerCheckbox12.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox12.Location = new System.Drawing.Point(62, 101);
            this.triggerCheckbox12.Name = "triggerCheckbox12";
            this.triggerCheckbox12.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox12.TabIndex = 11;
            this.triggerCheckbox12.Text = "12";
            this.triggerCheckbox12.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox11
            // 
            this.triggerCheckbox11.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox11.AutoSize = true;
            this.triggerCheckbox11.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox11.Location = new System.Drawing.Point(62, 75);
            this.triggerCheckbox11.Name = "triggerCheckbox11";
            this.triggerCheckbox11.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox11.TabIndex = 10;
            this.triggerCheckbox11.Text = "11";
            this.triggerCheckbox11.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox10
            // 
            this.triggerCheckbox10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox10.AutoSize = true;
            this.triggerCheckbox10.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox10.Location = new System.Drawing.Point(62, 49);
            this.triggerCheckbox10.Name = "triggerCheckbox10";
            this.triggerCheckbox10.Size = new System.Drawing.Size(38, 17);
            this.triggerCheckbox10.TabIndex = 9;
            this.triggerCheckbox10.Text = "10";
            this.triggerCheckbox10.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox9
            // 
            this.triggerCheckbox9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox9.AutoSize = true;
            this.triggerCheckbox9.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox9.Location = new System.Drawing.Point(68, 23);
            this.triggerCheckbox9.Name = "triggerCheckbox9";
            this.triggerCheckbox9.Size = new System.Drawing.Size(32, 17);
            this.triggerCheckbox9.TabIndex = 8;
            this.triggerCheckbox9.Text = "9";
            this.triggerCheckbox9.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox8
            // 
            this.triggerCheckbox8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox8.AutoSize = true;
            this.triggerCheckbox8.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox8.Location = new System.Drawing.Point(13, 206);
            this.triggerCheckbox8.Name = "triggerCheckbox8";
            this.triggerCheckbox8.Size = new System.Drawing.Size(32, 17);
            this.triggerCheckbox8.TabIndex = 7;
            this.triggerCheckbox8.Text = "8";
            this.triggerCheckbox8.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox7
            // 
            this.triggerCheckbox7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox7.AutoSize = true;
            this.triggerCheckbox7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox7.Location = new System.Drawing.Point(13, 179);
            this.triggerCheckbox7.Name = "triggerCheckbox7";
            this.triggerCheckbox7.Size = new System.Drawing.Size(32, 17);
            this.triggerCheckbox7.TabIndex = 6;
            this.triggerCheckbox7.Text = "7";
            this.triggerCheckbox7.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox6
            // 
            this.triggerCheckbox6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox6.AutoSize = true;
            this.triggerCheckbox6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox6.Location = new System.Drawing.Point(13, 153);
            this.triggerCheckbox6.Name = "triggerCheckbox6";
            this.triggerCheckbox6.Size = new System.Drawing.Size(32, 17);
            this.triggerCheckbox6.TabIndex = 5;
            this.triggerCheckbox6.Text = "6";
            this.triggerCheckbox6.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox5
            // 
            this.triggerCheckbox5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox5.AutoSize = true;
            this.triggerCheckbox5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox5.Location = new System.Drawing.Point(13, 127);
            this.triggerCheckbox5.Name = "triggerCheckbox5";
            this.triggerCheckbox5.Size = new System.Drawing.Size(32, 17);
            this.triggerCheckbox5.TabIndex = 4;
            this.triggerCheckbox5.Text = "5";
            this.triggerCheckbox5.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox4
            // 
            this.triggerCheckbox4.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.triggerCheckbox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox4.AutoSize = true;
            this.triggerCheckbox4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox4.Location = new System.Drawing.Point(13, 101);
            this.triggerCheckbox4.Name = "triggerCheckbox4";
            this.triggerCheckbox4.Size = new System.Drawing.Size(32, 17);
            this.triggerCheckbox4.TabIndex = 3;
            this.triggerCheckbox4.Text = "4";
            this.triggerCheckbox4.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox3
            // 
            this.triggerCheckbox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox3.AutoSize = true;
            this.triggerCheckbox3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox3.Location = new System.Drawing.Point(13, 75);
            this.triggerCheckbox3.Name = "triggerCheckbox3";
            this.triggerCheckbox3.Size = new System.Drawing.Size(32, 17);
            this.triggerCheckbox3.TabIndex = 2;
            this.triggerCheckbox3.Text = "3";
            this.triggerCheckbox3.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox2
            // 
            this.triggerCheckbox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox2.AutoSize = true;
            this.triggerCheckbox2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox2.Location = new System.Drawing.Point(13, 49);
            this.triggerCheckbox2.Name = "triggerCheckbox2";
            this.triggerCheckbox2.Size = new System.Drawing.Size(32, 17);
            this.triggerCheckbox2.TabIndex = 1;
            this.triggerCheckbox2.Text = "2";
            this.triggerCheckbox2.UseVisualStyleBackColor = true;
            // 
            // triggerCheckbox1
            // 
            this.triggerCheckbox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCheckbox1.AutoSize = true;
            this.triggerCheckbox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.triggerCheckbox1.Location = new System.Drawing.Point(13, 23);
            this.triggerCheckbox1.Name = "triggerCheckbox1";
            this.triggerCheckbox1.Size = new System.Drawing.Size(32, 17);
            this.triggerCheckbox1.TabIndex = 0;
            this.triggerCheckbox1.Text = "1";
            this.triggerCheckbox1.UseVisualStyleBackColor = true;
            // 
            // stringGRPBOX
            // 
            this.stringGRPBOX.Controls.Add(this.label8);
            this.stringGRPBOX.Controls.Add(this.label7);
            this.stringGRPBOX.Controls.Add(this.label6);
            this.stringGRPBOX.Controls.Add(this.label5);
            this.stringGRPBOX.Controls.Add(this.label4);
            this.stringGRPBOX.Controls.Add(this.label3);
            this.stringGRPBOX.Controls.Add(this.label2);
            this.stringGRPBOX.Controls.Add(this.label1);
            this.stringGRPBOX.Controls.Add(this.string8TextBox);
            this.stringGRPBOX.Controls.Add(this.string7TextBox);
            this.stringGRPBOX.Controls.Add(this.string6TextBox);
            this.stringGRPBOX.Controls.Add(this.string5TextBox);
            this.stringGRPBOX.Controls.Add(this.string4TextBox);
            this.stringGRPBOX.Controls.Add(this.string3TextBox);
            this.stringGRPBOX.Controls.Add(this.string2TextBox);
            this.stringGRPBOX.Controls.Add(this.string1TextBox);
            this.stringGRPBOX.Location = new System.Drawing.Point(12, 12);
            this.stringGRPBOX.Name = "stringGRPBOX";
            this.stringGRPBOX.Size = new System.Drawing.Size(130, 233);
            this.stringGRPBOX.TabIndex = 19;
            this.stringGRPBOX.TabStop = false;
            this.stringGRPBOX.Text = "User Definable Strings";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 206);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "8";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 180);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "7";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 155);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "5";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "1";
            // 
            // string8TextBox
            // 
            this.string8TextBox.Location = new System.Drawing.Point(24, 204);
            this.string8TextBox.MaxLength = 10;
            this.string8TextBox.Name = "string8TextBox";
            this.string8TextBox.Size = new System.Drawing.Size(100, 20);
            this.string8TextBox.TabIndex = 7;
            // 
            // string7TextBox
            // 
            this.string7TextBox.Location = new System.Drawing.Point(24, 178);
            this.string7TextBox.MaxLength = 10;
            this.string7TextBox.Name = "string7TextBox";
            this.string7TextBox.Size = new System.Drawing.Size(100, 20);
            this.string7TextBox.TabIndex = 6;
            // 
            // string6TextBox
            // 
            this.string6TextBox.Location = new System.Drawing.Point(24, 151);
            this.string6TextBox.MaxLength = 10;
            this.string6TextBox.Name = "string6TextBox";
            this.string6TextBox.Size = new System.Drawing.Size(100, 20);
            this.string6TextBox.TabIndex = 5;
            // 
            // string5TextBox
            // 
            this.string5TextBox.Location = new System.Drawing.Point(24, 125);
            this.string5TextBox.MaxLength = 10;
            this.string5TextBox.Name = "string5TextBox";
            this.string5TextBox.Size = new System.Drawing.Size(100, 20);
            this.string5TextBox.TabIndex = 4;
            // 
            // string4TextBox
            // 
            this.string4TextBox.Location = new System.Drawing.Point(24, 99);
            this.string4TextBox.MaxLength = 10;
            this.string4TextBox.Name = "string4TextBox";
            this.string4TextBox.Size = new System.Drawing.Size(100, 20);
            this.string4TextBox.TabIndex = 3;
            // 
            // string3TextBox
            // 
            this.string3TextBox.Location = new System.Drawing.Point(24, 73);
            this.string3TextBox.MaxLength = 10;
            this.string3TextBox.Name = "string3TextBox";
            this.string3TextBox.Size = new System.Drawing.Size(100, 20);
            this.string3TextBox.TabIndex = 2;
            // 
            // string2TextBox
            // 
            this.string2TextBox.Location = new System.Drawing.Point(24, 47);
            this.string2TextBox.MaxLength = 10;
            this.string2TextBox.Name = "string2TextBox";
            this.string2TextBox.Size = new System.Drawing.Size(100, 20);
            this.string2TextBox.TabIndex = 1;
            // 
            // string1TextBox
            // 
            this.string1TextBox.Location = new System.Drawing.Point(24, 21);
            this.string1TextBox.MaxLength = 10;
            this.string1TextBox.Name = "string1TextBox";
            this.string1TextBox.Size = new System.Drawing.Size(100, 20);
            this.string1TextBox.TabIndex = 0;
            // 
            // button12
            // 
            this.button12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button12.BackgroundImage")));
            this.button12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button12.FlatAppearance.BorderSize = 0;
            this.button12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button12.Location = new System.Drawing.Point(12, 251);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(58, 53);
            this.button12.TabIndex = 103;
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(82, 260);
            this.button1.Name = "button1";
            this.button1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.button1.Size = new System.Drawing.Size(108, 50);
            this.button1.TabIndex = 102;
            this.button1.Text = "Cancel";
            this.button1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button6
            // 
            this.button6.BackgroundImage = global::EvriTec.Properties.Resources.btn_green;
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button6.Location = new System.Drawing.Point(198, 260);
            this.button6.Name = "button6";
            this.button6.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.button6.Size = new System.Drawing.Size(108, 50);
            this.button6.TabIndex = 101;
            this.button6.Text = "Apply";
            this.button6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // event_user_variables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(459, 314);
            this.ControlBox = false;
            this.Controls.Add(this.button12);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.variableGRPBOX);
            this.Controls.Add(this.triggerGRPBOX);
            this.Controls.Add(this.stringGRPBOX);
            this.Name = "event_user_variables";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User Variables";
            this.Load += new System.EventHandler(this.event_user_variables_Load);
            this.variableGRPBOX.ResumeLayout(false);
            this.variableGRPBOX.PerformLayout();
            this.triggerGRPBOX.ResumeLayout(false);
            this.triggerGRPBOX.PerformLayout();
            this.stringGRPBOX.ResumeLayout(false);
            this.stringGRPBOX.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Never assigned apart from the null in the constructor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox variableGRPBOX;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox variableTextbox8;
        private System.Windows.Forms.TextBox variableTextbox7;
        private System.Windows.Forms.TextBox variableTextbox6;
        private System.Windows.Forms.TextBox variableTextbox5;
        private System.Windows.Forms.TextBox variableTextbox4;
        private System.Windows.Forms.TextBox variableTextbox3;
        private System.Windows.Forms.TextBox variableTextbox2;
        private System.Windows.Forms.TextBox variableTextbox1;
        private System.Windows.Forms.GroupBox triggerGRPBOX;
        private System.Windows.Forms.CheckBox triggerCheckbox8;
        private System.Windows.Forms.CheckBox triggerCheckbox7;
        private System.Windows.Forms.CheckBox triggerCheckbox6;
        private System.Windows.Forms.CheckBox triggerCheckbox5;
        private System.Windows.Forms.CheckBox triggerCheckbox4;
        private System.Windows.Forms.CheckBox triggerCheckbox3;
        private System.Windows.Forms.CheckBox triggerCheckbox2;
        private System.Windows.Forms.CheckBox triggerCheckbox1;
        private System.Windows.Forms.GroupBox stringGRPBOX;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox string8TextBox;
        private System.Windows.Forms.TextBox string7TextBox;
        private System.Windows.Forms.TextBox string6TextBox;
        private System.Windows.Forms.TextBox string5TextBox;
        private System.Windows.Forms.TextBox string4TextBox;
        private System.Windows.Forms.TextBox string3TextBox;
        private System.Windows.Forms.TextBox string2TextBox;
        private System.Windows.Forms.TextBox string1TextBox;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.CheckBox triggerCheckbox16;
        private System.Windows.Forms.CheckBox triggerCheckbox15;
        private System.Windows.Forms.CheckBox triggerCheckbox14;
        private System.Windows.Forms.CheckBox triggerCheckbox13;
        private System.Windows.Forms.CheckBox triggerCheckbox12;
        private System.Windows.Forms.CheckBox triggerCheckbox11;
        private System.Windows.Forms.CheckBox triggerCheckbox10;
        private System.Windows.Forms.CheckBox triggerCheckbox9;
        private System.Windows.Forms.CheckBox triggerCheckbox32;
        private System.Windows.Forms.CheckBox triggerCheckbox31;
        private System.Windows.Forms.CheckBox triggerCheckbox30;
        private System.Windows.Forms.CheckBox triggerCheckbox29;
        private System.Windows.Forms.CheckBox triggerCheckbox28;
        private System.Windows.Forms.CheckBox triggerCheckbox27;
        private System.Windows.Forms.CheckBox triggerCheckbox26;
        private System.Windows.Forms.CheckBox triggerCheckbox25;
        private System.Windows.Forms.CheckBox triggerCheckbox24;
        private System.Windows.Forms.CheckBox triggerCheckbox23;
        private System.Windows.Forms.CheckBox triggerCheckbox22;
        private System.Windows.Forms.CheckBox triggerCheckbox21;
        private System.Windows.Forms.CheckBox triggerCheckbox20;
        private System.Windows.Forms.CheckBox triggerCheckbox19;
        private System.Windows.Forms.CheckBox triggerCheckbox18;
        private System.Windows.Forms.CheckBox triggerCheckbox17;
        /// <summary>
        /// The shared settings object: the constructor reads it and button6_Click is the only
        /// method that writes to it.
        /// </summary>
        private alarm alarms;
    }
}
