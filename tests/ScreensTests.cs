/*
 * Drives the settings screens against the unit process from UnitStandIn and checks each Apply by
 * reading the values back over separate connections, through UnitStandIn.Setting or a new alarm
 * loaded with comms. SetUp gives each test a fresh leoComms and alarm, which screens that take
 * them receive by ref, so what a screen keeps shows up in potsData afterwards. Message boxes
 * raised by invalid input are closed through Ui.AnswerMessages and counted.
 */
using NUnit.Framework;
using System.IO;
using System.Windows.Forms;

namespace EvriTec.Tests
{
    [TestFixture]
    public class ScreensTests
    {
        leoComms comms;
        alarm potsData;

        [SetUp]
        public void Connection()
        {
            Properties.Settings.Default.supervisorPin = "0000";
            comms = new leoComms();
            potsData = new alarm();
        }

        [Test]
        public void BluetoothApplyReachesTheUnit()
        {
            using (new UnitStandIn())
            {
                bluetoothManager screen = new bluetoothManager();
                screen.Show();
                Ui.Field<CheckBox>(screen, "chkBluetooth").Checked = true;
                Ui.Click(screen, "btnApply");
                Assert.AreEqual("y", UnitStandIn.Setting("72"));
            }
        }

        [Test]
        public void PhoneLineApplyReachesTheUnitAndOnlyDigitsGo()
        {
            using (new UnitStandIn())
            {
                frmPOTS screen = new frmPOTS(ref comms, ref potsData);
                screen.Show();
                Ui.Field<CheckBox>(screen, "chkPhoneLine").Checked = true;
                // "12a" holds a non-digit, so Apply must raise exactly one message and leave
                // setting 73 at "n".
                Ui.Field<TextBox>(screen, "txtHotline").Text = "12a";
                System.Collections.Generic.List<string> seen = Ui.AnswerMessages(DialogResult.OK);
                Ui.Click(screen, "btnApply");
                Assert.AreEqual(1, seen.Count);
                Assert.AreEqual("n", UnitStandIn.Setting("73"), "nothing sent");
                Ui.Field<TextBox>(screen, "txtHotline").Text = "0800123";
                Ui.Click(screen, "btnApply");
                // A new alarm reads codes 73 and 74 from the unit itself, so the check does not
                // rest on what the screen kept.
                alarm unit = new alarm();
                unit.load(comms, "73", "74");
                Assert.IsTrue(unit.phoneLine);
                Assert.AreEqual("0800123", unit.hotline);
                Assert.AreEqual("0800123", potsData.hotline);

                // The unit's hotline changes on a separate connection; a new screen on the same
                // comms and potsData must still show 0800123, not 999.
                UnitStandIn.Send("@74999");
                screen = new frmPOTS(ref comms, ref potsData);
                screen.Show();
                Assert.AreEqual("0800123", Ui.Field<TextBox>(screen, "txtHotline").Text, "held values shown on the same connection");
                screen.Close();
            }
        }

        [Test]
        public void PowerApplyReachesTheUnit()
        {
            using (new UnitStandIn())
            {
                frmPower screen = new frmPower(ref comms, ref potsData);
                screen.Show();
                // 10 is what the screen shows on opening, read before it is changed to 120.
                Assert.AreEqual(10, Ui.Field<NumericUpDown>(screen, "numAlive").Value);
                Ui.Field<NumericUpDown>(screen, "numAlive").Value = 120;
                Ui.Field<CheckBox>(screen, "chkWake").Checked = true;
                Ui.Click(screen, "btnApply");
                alarm unit = new alarm();
                unit.load(comms, "75", "76");
                Assert.AreEqual(120, unit.aliveTime);
                Assert.IsTrue(unit.wakeOnIgnition);
            }
        }

        [Test]
        public void ChangedPinIsSentKeptAndChecked()
        {
            using (new UnitStandIn())
            {
                changePin screen = new changePin();
                screen.Show();
                // Registered before the clicks: a mismatched repeat and a PIN with a non-digit
                // each raise one message, and neither may change the stored PIN.
                System.Collections.Generic.List<string> seen = Ui.AnswerMessages(DialogResult.OK);
                Ui.Field<TextBox>(screen, "txtNewPin").Text = "4321";
                Ui.Field<TextBox>(screen, "txtRepeat").Text = "4322";
                Ui.Click(screen, "btnOK");
                Ui.Field<TextBox>(screen, "txtRepeat").Text = "432x";
                Ui.Field<TextBox>(screen, "txtNewPin").Text = "432x";
                Ui.Click(screen, "btnOK");
                Assert.AreEqual(2, seen.Count);
                Assert.AreEqual("0000", Properties.Settings.Default.supervisorPin);
                Ui.Field<TextBox>(screen, "txtNewPin").Text = "4321";
                Ui.Field<TextBox>(screen, "txtRepeat").Text = "4321";
                Ui.Click(screen, "btnOK");
                Assert.AreEqual("4321", Properties.Settings.Default.supervisorPin);
                Assert.IsTrue(comms.connect(), "the next connect uses the new PIN");
                comms.disconnect();
            }
        }

        [Test]
        public void RestoreAfterFactoryDefaultsBringsEverySettingBack()
        {
            using (new UnitStandIn())
            {
                // The loop below compares sets[i] with alarm.allCodes[i], so these lines must
                // follow the order of allCodes.
                string[] sets = { "@71y", "@72y", "@73y", "@740800123", "@7545", "@76y", "@e00100000A0061020100", "@v0010400", "@sHELLO|||||||", "@u5|||||||", "@t00000004", "@k002|12|-5" };
                UnitStandIn.Send(sets);
                string file = Path.GetTempFileName();
                frmBackup screen = new frmBackup(ref comms, ref potsData);
                Ui.Call(screen, "backupToFile", file);
                // After this command setting 71 reads "n" again, so the later comparison proves
                // the restore brought the values back.
                UnitStandIn.Send("@82y");
                Assert.AreEqual("n", UnitStandIn.Setting("71"));
                Ui.Call(screen, "restoreFromFile", file);
                alarm unit = new alarm();
                Assert.IsTrue(unit.load(comms, alarm.allCodes));
                for (int i = 0; i < sets.Length; i++)
                    Assert.AreEqual(sets[i], "@" + alarm.allCodes[i] + unit.getValue(alarm.allCodes[i]));

                File.WriteAllLines(file, new string[] { "@72n", "hello", "@73n" });
                System.Collections.Generic.List<string> seen = Ui.AnswerMessages(DialogResult.OK);
                Ui.Call(screen, "restoreFromFile", file);
                StringAssert.Contains("Line 2", seen[0]);
                unit = new alarm();
                unit.load(comms, "72", "73");
                Assert.IsFalse(unit.bluetooth);
                Assert.IsTrue(unit.phoneLine, "stopped at the bad line");
                File.Delete(file);
            }
        }
    }
}
