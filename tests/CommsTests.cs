/*
 * Runs leoComms against a UnitStandIn. It covers how sendCommand and sendRead fail and recover
 * when no reply comes, which ports checkConnect and tryConnect accept, and how port names and
 * bracketed replies are parsed. Every test starts from the same stored supervisor PIN.
 */
using NUnit.Framework;

namespace EvriTec.Tests
{
    [TestFixture]
    public class CommsTests
    {
        [SetUp]
        public void StoredPin()
        {
            Properties.Settings.Default.supervisorPin = "0000";
        }

        [Test]
        public void CommandsThatGoUnansweredFailAsTheirFlagsSay()
        {
            using (new UnitStandIn())
            {
                leoComms comms = new leoComms();
                Assert.IsTrue(comms.connect());
                string reply = "";
                // The same unanswered command gives false when the last flag is false, and throws
                // under the default flags, so the flags alone decide the outcome.
                Assert.IsFalse(comms.sendCommand("@a", "never", 300, ref reply, true, false), "retry off gives false");
                Assert.Throws<leoExceptions>(delegate { comms.sendCommand("@a", "never", 300, ref reply); }, "retried once after a reconnect, then thrown");
                Assert.IsTrue(comms.connect());
                Assert.Throws<leoExceptions>(delegate { comms.sendCommand("@@9999", "0288", 500, ref reply); });
                // After the failed login the port stays closed, so sendRead gives false until
                // sendCommand on the next line reopens it.
                Assert.IsFalse(comms.sendRead("@a", true), "a failed login command does not reconnect");
                Assert.IsTrue(comms.sendCommand("@a", " OK ", 3000, ref reply), "the closed port is opened again and the command resent");
            }
        }

        [Test]
        public void ConnectionChecksFindOnlyTheUnitsPort()
        {
            leoComms comms = new leoComms();
            using (new UnitStandIn())
            using (new UnitStandIn(8, "--silent"))
            {
                Assert.IsTrue(comms.checkConnect(UnitStandIn.Port.ToString()));
                // A port with no unit behind it and a name that is not a number both give false.
                Assert.IsFalse(comms.checkConnect("9"));
                Assert.IsFalse(comms.checkConnect("x"));
                Assert.IsTrue(comms.tryConnect(UnitStandIn.Port.ToString()));
                Assert.IsFalse(comms.tryConnect("8"), "the port opens but no unit answers");
            }
            Assert.IsFalse(comms.checkConnect(UnitStandIn.Port.ToString()), "gone with the unit");
        }

        [Test]
        public void PortNamesAndRepliesAreParsedAsTheCommentsSay()
        {
            leoComms comms = new leoComms();
            Assert.AreEqual("(COM12)", comms.removeFriendlyName("USB Serial 2 (COM12)"));
            // Only the trailing number counts: 12, not the 2 earlier in the name, and 7 from a
            // device path; a name with no digits gives 1.
            Assert.AreEqual(12, comms.getCommNum("USB Serial 2 (COM12)"));
            Assert.AreEqual(7, comms.getCommNum("/dev/ttyUSB7"));
            Assert.AreEqual(1, comms.getCommNum("no digits"));
            // parseResult returns the text between the brackets, and "" when there are no brackets
            // or the ')' is missing.
            Assert.AreEqual("12", comms.parseResult("ok(12)"));
            Assert.AreEqual("", comms.parseResult(" OK "));
            Assert.AreEqual("", comms.parseResult("ok(12"), "a reply cut off before its ')'");
        }
    }
}
