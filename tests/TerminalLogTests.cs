/*
 * Checks that the terminal window shows the unit's reply to a typed command and that the log
 * window lists a settings change.
 */
using NUnit.Framework;
using System;
using System.Windows.Forms;

namespace EvriTec.Tests
{
    [TestFixture]
    public class TerminalLogTests
    {
        [SetUp]
        public void StoredPin()
        {
            Properties.Settings.Default.supervisorPin = "0000";
        }

        [Test]
        public void TerminalShowsTheUnitsAnswer()
        {
            using (new UnitStandIn())
            {
                terminal window = new terminal();
                window.Show();
                Ui.Field<TextBox>(window, "txtInput").Text = "@a";
                Ui.Click(window, "btnSend");
                TextBox output = Ui.Field<TextBox>(window, "txtOutput");
                DateTime end = DateTime.Now.AddSeconds(3);
                // Events are pumped for up to 3 s until the reply's " OK" shows; the start of the
                // text is checked afterwards even if time ran out.
                while (!output.Text.Contains(" OK") && DateTime.Now < end)
                    Application.DoEvents();
                window.Close();
                StringAssert.StartsWith("DALRARO-2.6-3-10001 I:12.3-0", output.Text);
            }
        }

        [Test]
        public void LogListsTheEntryOfASettingsChange()
        {
            using (new UnitStandIn())
            {
                // The change reaches the unit before the log window opens, and the window must
                // then hold exactly one entry for it.
                UnitStandIn.Send("@72y");
                log window = new log();
                window.Show();
                ListBox entries = Ui.Field<ListBox>(window, "lstLog");
                Assert.AreEqual(1, entries.Items.Count);
                StringAssert.EndsWith(" Setting 72 = y", (string)entries.Items[0]);
                window.Close();
            }
        }
    }
}
