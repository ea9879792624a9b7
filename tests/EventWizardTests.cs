/*
 * Drives the event-rule forms through the Ui helpers. One test builds a rule, user data and
 * tracking in EventWizard, sends them to a UnitStandIn, and reopens the wizard to check what comes
 * back. Another saves a setup, runs factory defaults from Main_New and expects an empty wizard. A
 * third checks that button1 of the user-variables dialog copies nothing and button6 copies
 * everything. AlarmFormatTests checks the text that updateDescription builds and the byte order of
 * compileMessageFormat.
 */
using NUnit.Framework;
using System.Windows.Forms;

namespace EvriTec.Tests
{
    [TestFixture]
    public class EventWizardTests
    {
        [SetUp]
        public void StoredPin()
        {
            Properties.Settings.Default.supervisorPin = "0000";
        }

        /// <summary>
        /// Shows the wizard modeless on the given setup with version "2.6", so the test can set and
        /// read its controls directly and must close it itself.
        /// </summary>
        static EventWizard Open(alarm setup)
        {
            EventWizard wizard = new EventWizard(false, ref setup, "2.6");
            wizard.Show();
            return wizard;
        }

        /// <summary>
        /// Selects, or in a list of tick boxes ticks, the entry that shows the given text.
        /// </summary>
        static void Pick(Form form, string list, string text)
        {
            // The list may be a ComboBox or a ListBox. A CheckedListBox is a ListBox, so the same
            // cast covers tick lists, which are then ticked rather than selected.
            ListControl box = Ui.Field<ListControl>(form, list);
            System.Collections.IList items = box is ComboBox ? (System.Collections.IList)((ComboBox)box).Items : ((ListBox)box).Items;
            int index = -1;
            // When several entries match, the last one wins; the assert names the list when none
            // matches.
            for (int i = 0; i < items.Count; i++)
                if (items[i].ToString() == text)
                    index = i;
            Assert.AreNotEqual(-1, index, text + " is not in " + list);
            if (box is CheckedListBox)
                ((CheckedListBox)box).SetItemChecked(index, true);
            else
                box.SelectedIndex = index;
        }

        [Test]
        public void SentRulesUserDataAndTrackingReadBackFromTheUnit()
        {
            using (new UnitStandIn())
            {
                alarm setup = new alarm();
                EventWizard wizard = Open(setup);
                // The handler acts only on the equation form and returns false for any other. It
                // is set up before btnAdd is clicked.
                Ui.Answer(delegate(Form form)
                {
                    if (!(form is event_Alarm_Equation)) return false;
                    Pick(form, "cmbEventA", "BATTERY");
                    Pick(form, "cmbItemA", "VOLTS");
                    Pick(form, "cmbModA", "RISE");
                    Pick(form, "cmbOperator", "GREATER");
                    Pick(form, "cmbEventB", "CONST");
                    Pick(form, "cmbItemB", "Constant 1");
                    // The description shows a constant's value, not its slot: choosing Constant 1
                    // with value 12 reads back as [Constant 12] and as constants[0] = 12.
                    Ui.Field<NumericUpDown>(form, "numConstant").Value = 12;
                    // BUZZ with numMore 5 reads back as [Sound Buzzer for 5 Second(s)], and AUX
                    // with chkOutOn as [Set AUX High]. LOG stays out of the text and reads back
                    // only as descriptionLog "true".
                    Pick(form, "lstActions", "BUZZ");
                    Pick(form, "lstActions", "LOG");
                    Pick(form, "lstOutputs", "AUX");
                    Ui.Field<CheckBox>(form, "chkOutOn").Checked = true;
                    Ui.Field<NumericUpDown>(form, "numMore").Value = 5;
                    Ui.Click(form, "btnOK");
                    return true;
                });
                Ui.Click(wizard, "btnAdd");
                Ui.Answer(delegate(Form form)
                {
                    if (!(form is event_user_variables)) return false;
                    Ui.Field<TextBox>(form, "string1TextBox").Text = "HELLO";
                    // Box 3 maps to index 2, so the read-back has userTriggers[2] true while
                    // userTriggers[3] stays false.
                    Ui.Field<CheckBox>(form, "triggerCheckbox3").Checked = true;
                    Ui.Click(form, "button6");
                    return true;
                });
                Ui.Click(wizard, "btnUserVariables");
                Ui.Field<CheckBox>(wizard, "chkTracking").Checked = true;
                Ui.Click(wizard, "btnSend");
                Assert.AreEqual(DialogResult.OK, wizard.DialogResult);

                // A fresh alarm and a second wizard are used so that every assert below sees what
                // came back from the unit, not the objects filled above.
                alarm readBack = new alarm();
                wizard = Open(readBack);
                Assert.IsTrue(Ui.Field<CheckBox>(wizard, "chkTracking").Checked);
                Assert.AreEqual("IF [ON RISE][BATTERY][VOLTS] > [Constant 12] THEN [Sound Buzzer for 5 Second(s)][Set AUX High]", Ui.Field<ListBox>(wizard, "lstRules").Items[0]);
                Assert.AreEqual("true", readBack.alarmFormats[0].descriptionLog);
                Assert.AreEqual(12, readBack.constants[0]);
                Assert.AreEqual("HELLO", readBack.userStrings[0]);
                Assert.IsTrue(readBack.userTriggers[2]);
                Assert.IsFalse(readBack.userTriggers[3]);
                wizard.Close();
            }
        }

        [Test]
        public void FactoryDefaultsOpenTheWizardOnAnEmptySetup()
        {
            using (new UnitStandIn())
            {
                leoComms comms = new leoComms();
                alarm setup = new alarm();
                setup.tracking = true;
                setup.addEvent((byte)EVENT_CATEGORY.BUTTON, 0);
                setup.alarmFormats.Add(new alarmFormat());
                // A setup with one button event, one rule and tracking on is saved first. The
                // empty list and cleared tracking checked below then show that the defaults
                // replaced it.
                setup.save(comms, "71", "e", "v", "s", "u", "t");

                Main_New window = new Main_New();
                window.Show();
                // These start at values the asserts reject, so the test fails if the wizard never
                // opens.
                int rules = -1;
                bool tracking = true;
                Ui.Answer(delegate(Form form)
                {
                    // Message boxes are answered Yes and passed over; only the EventWizard is
                    // read, closed and answered with true.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        form.DialogResult = DialogResult.Yes;
                        return false;
                    }
                    if (!(form is EventWizard)) return false;
                    rules = Ui.Field<ListBox>(form, "lstRules").Items.Count;
                    tracking = Ui.Field<CheckBox>(form, "chkTracking").Checked;
                    form.Close();
                    return true;
                });
                Ui.Call(window, "btnfactoryDefault_Click", null, null);
                window.Close();
                Assert.AreEqual(0, rules);
                Assert.IsFalse(tracking);
            }
        }

        [Test]
        public void UserVariablesApplyCopiesEveryControlAndCancelNone()
        {
            alarm setup = new alarm();
            event_user_variables dialog = new event_user_variables(ref setup);
            // Both passes fill all 8 string boxes and all 8 variable boxes, and tick the
            // odd-numbered boxes of the 32 triggers.
            for (int i = 1; i <= 8; i++)
            {
                Ui.Field<TextBox>(dialog, "string" + i + "TextBox").Text = "s" + i;
                Ui.Field<TextBox>(dialog, "variableTextbox" + i).Text = "v" + i;
            }
            for (int i = 1; i <= 32; i++)
                Ui.Field<CheckBox>(dialog, "triggerCheckbox" + i).Checked = i % 2 == 1;
            // button1 copies nothing: the setup keeps an empty first string and a false first
            // trigger.
            Ui.Call(dialog, "button1_Click", null, null);
            Assert.AreEqual("", setup.userStrings[0]);
            Assert.IsFalse(setup.userTriggers[0]);

            dialog = new event_user_variables(ref setup);
            for (int i = 1; i <= 8; i++)
            {
                Ui.Field<TextBox>(dialog, "string" + i + "TextBox").Text = "s" + i;
                Ui.Field<TextBox>(dialog, "variableTextbox" + i).Text = "v" + i;
            }
            for (int i = 1; i <= 32; i++)
                Ui.Field<CheckBox>(dialog, "triggerCheckbox" + i).Checked = i % 2 == 1;
            // button6 copies box i to index i - 1. Odd boxes 1, 3 and 5 land at even indexes 0, 2
            // and 4, hence the i % 2 == 0 check.
            Ui.Call(dialog, "button6_Click", null, null);
            for (int i = 0; i < 8; i++)
            {
                Assert.AreEqual("s" + (i + 1), setup.userStrings[i]);
                Assert.AreEqual("v" + (i + 1), setup.userVariables[i]);
            }
            for (int i = 0; i < 32; i++)
                Assert.AreEqual(i % 2 == 0, setup.userTriggers[i]);
        }
    }

    [TestFixture]
    public class AlarmFormatTests
    {
        /// <summary>
        /// These tables are shared by every Rule call. Each row holds a category and an item, and
        /// for a CONST row the item is the constant slot.
        /// </summary>
        byte[,] events = new byte[(int)ALARM_GLOBALS.EVENTS, 2];
        long[] constants = new long[(int)ALARM_GLOBALS.CONST];

        /// <summary>
        /// Builds a rule that compares row 0, the alert button press, with row 1, constant slot 2
        /// holding 40.
        /// </summary>
        alarmFormat Rule(byte op, byte act, long ext)
        {
            events[0, 0] = (byte)EVENT_CATEGORY.BUTTON;
            events[0, 1] = (byte)BUTTON.ALERT_PRESS;
            events[1, 0] = (byte)EVENT_CATEGORY.CONST;
            events[1, 1] = 2;
            constants[2] = 40;
            alarmFormat rule = new alarmFormat();
            rule.alarmIDXA = 0;
            rule.alarmIDXB = 1;
            rule.alarmOP = op;
            rule.alarmACT = act;
            rule.alarmEXT = ext;
            return rule;
        }

        string Describe(alarmFormat rule)
        {
            rule.updateDescription(events, constants);
            return rule.descriptionComplete;
        }

        [Test]
        public void OperandsAndModifiersAreDescribed()
        {
            Assert.AreEqual("IF [BUTTON][ALERT_PRESS] IS TRUE THEN ", Describe(Rule((byte)OPERATORS.TRUE, 0, 0)));
            alarmFormat rule = Rule((byte)OPERATORS.GREATER, 0, 0);
            rule.alarmMODA = (byte)MODIFIERS.RISE;
            rule.alarmMODB = (byte)MODIFIERS.FALL;
            Assert.AreEqual("IF [ON RISE][BUTTON][ALERT_PRESS] > [ON FALL][Constant 40] THEN ", Describe(rule));
            // With LOGIC and ACT on side A, the index names an alarm and is shown one-based: index
            // 4 gives [Alarm #5].
            rule.alarmMODA = (byte)(MODIFIERS.LOGIC | MODIFIERS.ACT);
            rule.alarmIDXA = 4;
            StringAssert.StartsWith("IF [LOGIC][Alarm #5] >", Describe(rule));
        }

        [Test]
        public void ExtendedActionsAreDescribed()
        {
            byte ext = (byte)ALARM_ACTION.EXT;
            StringAssert.EndsWith("[GOTO Alarm #5]", Describe(Rule((byte)OPERATORS.TRUE, ext, 0x00100004)));
            StringAssert.EndsWith("[STOP]", Describe(Rule((byte)OPERATORS.TRUE, ext, 0x001000FF)));
            StringAssert.EndsWith("[Clear Latches][Alert Button]", Describe(Rule((byte)OPERATORS.TRUE, ext, 0x00040110)));
            StringAssert.EndsWith("[Set Alert LED to Slow Flash][Color Red]", Describe(Rule((byte)OPERATORS.TRUE, ext, 0x00081308)));
            StringAssert.EndsWith("THEN [Send Message 3] [Alarm ID: Type 5]", Describe(Rule((byte)OPERATORS.TRUE, ext, 0x00800305)));
        }

        [Test]
        public void TheLogFlagStaysOutOfTheText()
        {
            // MSG with alarmMORE 2 gives [Send Message 2]; LOG adds no text and sets
            // descriptionLog instead.
            alarmFormat rule = Rule((byte)OPERATORS.TRUE, (byte)(ALARM_ACTION.LOG | ALARM_ACTION.MSG), 0);
            rule.alarmMORE = 2;
            Assert.AreEqual("IF [BUTTON][ALERT_PRESS] IS TRUE THEN [Send Message 2]", Describe(rule));
            Assert.AreEqual("true", rule.descriptionLog);
        }

        [Test]
        public void CompiledBytesFollowTheEquationOrder()
        {
            alarmFormat rule = new alarmFormat();
            rule.alarmMODA = 1; rule.alarmIDXA = 2; rule.alarmMODB = 3; rule.alarmIDXB = 4;
            rule.alarmOP = 5; rule.alarmACT = 6; rule.alarmOUT = 7; rule.alarmMORE = 8;
            // The bytes run MODA, IDXA, MODB, IDXB, OP, ACT, OUT and MORE, then a ninth byte that
            // is 0 for this rule.
            CollectionAssert.AreEqual(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 0 }, rule.compileMessageFormat());
        }
    }
}
