/*
 * Drives the main window and the login flow against the unit process started by UnitStandIn,
 * pressing designer buttons and reading designer labels through the Ui reflection helpers. A modal
 * dialog opened by a click is answered by a callback registered with Ui.Answer before that click,
 * because the click only returns once the dialog closes. Some tests call the window's connection
 * check ThreadRun directly, on the test thread or a worker, to control when the window finds the
 * unit gone. The stored PIN and comport are process-wide settings, so tests set or assert them
 * explicitly.
 */
using NUnit.Framework;
using System.Windows.Forms;

namespace EvriTec.Tests
{
    [TestFixture]
    public class MainWindowTests
    {
        Main_New window;

        [SetUp]
        public void OpenWindow()
        {
            // Settings.Default is shared by every fixture and other tests change the PIN, so each
            // test here starts from "0000".
            Properties.Settings.Default.supervisorPin = "0000";
            window = new Main_New();
            window.Show();
        }

        [TearDown]
        public void CloseWindow()
        {
            window.Close();
        }

        string Label(string name)
        {
            return Ui.Field<Label>(window, name).Text;
        }

        [Test]
        public void ConnectFillsTheStatusPanelAndDisconnectClearsIt()
        {
            using (new UnitStandIn())
            {
                // The same button connects and, pressed again, disconnects; the expected texts are
                // the unit's replies, and "-" is what a cleared label shows.
                Ui.Click(window, "btnConnect");
                Assert.IsTrue(window.connected);
                Assert.AreEqual("DALRARO", Label("modelLBL"));
                Assert.AreEqual("2.6", Label("firmwareLBL"));
                Assert.AreEqual("3", Label("pcbLBL"));
                Assert.AreEqual("10001", Label("serialLBL"));
                Assert.AreEqual("12.3", Label("inputvLBL"));
                Assert.AreEqual("7", Label("gpsSatsLBL"));
                Assert.AreEqual("300234010010001", Label("lbtIMEI"));
                Assert.IsTrue(Ui.Field<Label>(window, "lbltrackingOff").Visible);
                Ui.Click(window, "btnConnect");
                Assert.IsFalse(window.connected);
                Assert.AreEqual("-", Label("modelLBL"));
                Assert.AreEqual("-", Label("lbtIMEI"));
            }
        }

        [Test]
        public void RefreshReadsTrackingAgainAndTurnOffStopsIt()
        {
            using (new UnitStandIn())
            {
                Ui.Click(window, "btnConnect");
                // This goes over a second connection behind the window's back, so only the Refresh
                // click can make btnDeactivate show.
                UnitStandIn.Send("@71y");
                Ui.Click(window, "btnRefresh");
                Assert.IsTrue(Ui.Field<Button>(window, "btnDeactivate").Visible);
                Ui.Click(window, "btnDeactivate");
                Assert.AreEqual("n", UnitStandIn.Setting("71"));
                Assert.IsTrue(Ui.Field<Label>(window, "lbltrackingOff").Visible);
            }
            // Turn OFF while a background check finds the unit gone: the check hands its result to
            // the window, which must take it while it waits. A watchdog ends a hang after 10 s.
            window.busyProcessing = true;
            System.Threading.Thread check = new System.Threading.Thread(window.ThreadRun);
            check.IsBackground = true;
            check.Start();
            bool hung = false;
            System.Threading.Thread watchdog = new System.Threading.Thread(delegate()
            {
                if (check.Join(10000)) return;
                hung = true;
                window.busyProcessing = false;
            });
            watchdog.Start();
            // Invoked synchronously with a null sender and arguments, so the test thread stays in
            // the handler until it returns or the watchdog releases it.
            Ui.Call(window, "btnDeactivate_Click", null, null);
            // Joining the watchdog before the asserts makes its write to hung visible here and
            // means the check has either finished or been given up on.
            watchdog.Join();
            Assert.IsFalse(hung);
            Assert.IsFalse(window.connected);
        }

        [Test]
        public void ConnectionCheckDropsTheWindowWhenTheUnitGoes()
        {
            // Not in a using block, because the answer below disposes it partway through the test.
            UnitStandIn unit = new UnitStandIn();
            Ui.Click(window, "btnConnect");
            window.ThreadRun();
            Assert.IsTrue(window.connected);
            // The unit goes while the upgrade dialog is open; the 2 s check waits for the upgrade.
            bool connectedDuringUpgrade = false;
            System.DateTime gone = System.DateTime.MaxValue;
            Ui.Answer(delegate(Form form)
            {
                if (!(form is reprogram)) return false;
                // MaxValue marks "not gone yet": the first time the upgrade dialog is seen, the
                // unit is stopped and the time noted.
                if (gone == System.DateTime.MaxValue)
                {
                    unit.Dispose();
                    gone = System.DateTime.Now;
                }
                // Answer polls every 200 ms, so returning false keeps the dialog open for about 3
                // s, longer than the 2 s check, before connected is read and the dialog cancelled.
                if (System.DateTime.Now < gone.AddSeconds(3)) return false;
                connectedDuringUpgrade = window.connected;
                Ui.Click(form, "btnCancel");
                return true;
            });
            Ui.Click(window, "btnUpgradeFirmware");
            Assert.IsTrue(connectedDuringUpgrade);
            // With the dialog closed, the check is run by hand and must now find the unit gone.
            window.ThreadRun();
            Assert.IsFalse(window.connected);
            Assert.AreEqual("-", Label("modelLBL"));
        }

        [Test]
        public void OldFirmwareLeavesTheWindowDisconnected()
        {
            using (new UnitStandIn("--firmware 2.5"))
            {
                // Every message box is answered No; the first one seen must be the firmware
                // refusal.
                System.Collections.Generic.List<string> seen = Ui.AnswerMessages(DialogResult.No);
                Ui.Click(window, "btnConnect");
                Assert.IsFalse(window.connected);
                StringAssert.StartsWith("Incompatible firmware version", seen[0]);
                System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // de-DE uses a comma as decimal separator, so the second connect checks that the
                // version comparison ignores culture; the finally restores the culture for later
                // tests.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    Ui.Click(window, "btnConnect");
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
                Assert.IsFalse(window.connected, "a comma culture reads 2.5 as 2.5 too");
            }
        }

        [Test]
        public void AdvanceOptionsAndTheHiddenKeyDoAsWritten()
        {
            int collapsed = window.Height;
            Ui.Call(window, "llAdvance_LinkClicked", null, null);
            Assert.Greater(window.Height, collapsed);
            Ui.Call(window, "llAdvance_LinkClicked", null, null);
            Assert.AreEqual(collapsed, window.Height);
            // Handlers are called with a null sender; no unit is started in this test, yet the key
            // combination alone must set connected.
            Ui.Call(window, "Main_New_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.U));
            Assert.IsTrue(window.connected);
        }
    }

    [TestFixture]
    public class LoginTests
    {
        [Test]
        public void AWrongPinAsksForTheRightOne()
        {
            using (new UnitStandIn("--pin 1234"))
            {
                Properties.Settings.Default.supervisorPin = "0000";
                // Registered before connect: the unit expects 1234 while 0000 is stored, so the
                // login dialog opens during connect, and entering 1234 must both connect and
                // replace the stored PIN.
                Ui.Answer(delegate(Form form)
                {
                    if (!(form is login)) return false;
                    Ui.Field<TextBox>(form, "txtPin").Text = "1234";
                    Ui.Click(form, "btnOK");
                    return true;
                });
                leoComms comms = new leoComms();
                Assert.IsTrue(comms.connect());
                comms.disconnect();
                Assert.AreEqual("1234", Properties.Settings.Default.supervisorPin);
            }
        }

        [Test]
        public void APortWithoutAUnitAsksForAnotherPort()
        {
            Properties.Settings.Default.supervisorPin = "0000";
            // Each constructor sets comport to port - 1, so after both it is 8 - 1 = 7, the silent
            // unit.
            using (new UnitStandIn())
            using (new UnitStandIn(8, "--silent"))
            {
                int attempts = 0;
                System.Collections.Generic.List<string> seen = Ui.Answer(delegate(Form form)
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        form.DialogResult = DialogResult.OK;
                        return false;
                    }
                    if (!(form is login)) return false;
                    ComboBox ports = Ui.Field<ComboBox>(form, "cmbPort");
                    // The first login answer picks the silent port and the second the answering
                    // one; returning true after the second stops answering, while message boxes
                    // are closed with OK throughout.
                    ports.SelectedItem = attempts++ == 0 ? "/dev/ttyUSB8" : "/dev/ttyUSB7";
                    Ui.Click(form, "btnOK");
                    return attempts == 2;
                });
                leoComms comms = new leoComms();
                Assert.IsTrue(comms.connect());
                comms.disconnect();
                Assert.AreEqual(UnitStandIn.Port - 1, Properties.Settings.Default.comport);
                StringAssert.Contains("does not answer", seen[0]);
            }
        }
    }
}
