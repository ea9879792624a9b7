/*
 * Checks the DialogResult that each AdvanceMsgBoxForm button gives. It then walks the reprogram
 * dialog through a rejected hex file and an upgrade against a UnitStandIn that stops at the
 * upgrade-mode check. Buttons opens a box, collects its visible buttons in order and closes it.
 * The upgrade test answers each AdvanceMsgBoxForm with btnSecond and each message box with OK. It
 * then checks the texts in the list that Ui.Answer returns.
 */
using NUnit.Framework;
using System.Windows.Forms;

namespace EvriTec.Tests
{
    [TestFixture]
    public class FirmwareUpgradeTests
    {
        static Button[] Buttons(AdvanceMsgBoxButtons buttons)
        {
            AdvanceMsgBoxForm box = new AdvanceMsgBoxForm("text", "caption", (int)buttons, (int)AdvanceMsgBoxImage.none, (int)AdvanceMsgBoxFontSize.medium);
            box.Show();
            Button[] shown = { Ui.Field<Button>(box, "btnFirst"), Ui.Field<Button>(box, "btnSecond") };
            // A single-button box hides btnFirst, so the array is cut to btnSecond alone;
            // two-button boxes keep both in order.
            if (!shown[0].Visible) shown = new Button[] { shown[1] };
            box.Close();
            return shown;
        }

        [Test]
        public void MessageBoxButtonsGiveTheirResults()
        {
            Button[] yesNo = Buttons(AdvanceMsgBoxButtons.YesNo);
            Assert.AreEqual(DialogResult.Yes, yesNo[0].DialogResult);
            Assert.AreEqual(DialogResult.No, yesNo[1].DialogResult);
            Button[] okCancel = Buttons(AdvanceMsgBoxButtons.OkCancel);
            Assert.AreEqual(DialogResult.OK, okCancel[0].DialogResult);
            Assert.AreEqual(DialogResult.Cancel, okCancel[1].DialogResult);
            foreach (AdvanceMsgBoxButtons single in new AdvanceMsgBoxButtons[] { AdvanceMsgBoxButtons.OK, AdvanceMsgBoxButtons.Next, AdvanceMsgBoxButtons.Continue })
            {
                Button[] one = Buttons(single);
                Assert.AreEqual(1, one.Length, single.ToString());
                Assert.AreEqual(DialogResult.OK, one[0].DialogResult, single.ToString());
                Assert.AreEqual(single.ToString(), one[0].Text);
            }
        }

        [Test]
        public void UpgradeSendsTheUnitToItsLoaderAndStopsAtTheUpgradeModeCheck()
        {
            Properties.Settings.Default.supervisorPin = "0000";
            using (new UnitStandIn())
            {
                reprogram dialog = new reprogram();
                dialog.Show();
                // The dialog rejects this file as not valid before any step box appears, so steps
                // stays 0.
                System.IO.File.WriteAllText("bad.hex", ":10000000000102030405060708090A0B0C0D0E0F77\n:00000001FF\n");
                Ui.Field<TextBox>(dialog, "txtFile").Text = System.IO.Path.GetFullPath("bad.hex");
                int steps = 0;
                // The handler returns false for every form and is still counting during the second
                // click, so one handler serves both upgrade attempts.
                System.Collections.Generic.List<string> seen = Ui.Answer(delegate(Form form)
                {
                    if (form is AdvanceMsgBoxForm)
                    {
                        steps++;
                        Ui.Click(form, "btnSecond");
                    }
                    if (form.GetType().Name == "MessageBoxForm")
                        form.DialogResult = DialogResult.OK;
                    return false;
                });
                Ui.Click(dialog, "btnUpgrade");
                Assert.AreEqual(0, steps, "a bad checksum stops the upgrade before the unit is touched");
                StringAssert.Contains("not valid", seen[0]);
                // The dialog looks beside the program, which here is the test runner.
                Ui.Field<TextBox>(dialog, "txtFile").Text = System.IO.Path.GetFullPath("firmware/DalraRo_2.6.hex");
                Ui.Click(dialog, "btnUpgrade");
                // Only the good file reaches the unit: two prompts are answered before the dialog
                // stops without OK.
                Assert.AreEqual(2, steps, "unplug and replug");
                StringAssert.Contains("not in upgrade mode", seen[1]);
                Assert.AreNotEqual(DialogResult.OK, dialog.DialogResult);
                leoComms comms = new leoComms();
                // The unit is left in its loader, so a normal connect fails until executeCode
                // starts its program again.
                Assert.IsFalse(comms.tryConnect(UnitStandIn.Port.ToString()), "in its loader");
                comms.executeCode();
                Assert.IsTrue(comms.tryConnect(UnitStandIn.Port.ToString()), "back from the loader");
                dialog.Close();
            }
        }
    }
}
