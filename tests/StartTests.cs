/*
 * Checks start-up helpers: the four registry values Pioneer writes, the administrator check and
 * the resetting of default settings.
 */
using System;
using Microsoft.Win32;
using NUnit.Framework;
using System.Windows.Forms;

namespace EvriTec.Tests
{
    [TestFixture]
    public class StartTests
    {
        [Test]
        public void PioneerWritesItsFourRegistryValues()
        {
            // Passing false means no exception when the key is missing, so each run starts without
            // old values.
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\Keelworks\\PDMS", false);
            // Mono keeps registry writes in memory until the writing domain unloads.
            AppDomain writer = AppDomain.CreateDomain("writer", null, AppDomain.CurrentDomain.SetupInformation);
            writer.DoCallBack(WriteRegistry);
            AppDomain.Unload(writer);
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Keelworks\\PDMS");
            Assert.AreEqual("PDMS", key.GetValue("Name"));
            Assert.AreEqual(Application.StartupPath, key.GetValue("Path"));
            Assert.AreEqual("2.6.0.0", key.GetValue("Version"));
            Assert.IsNotNullOrEmpty((string)key.GetValue("ProcessName"));
        }

        static void WriteRegistry()
        {
            new Pioneer().setRegVals();
        }

        [Test]
        public void RootCountsAsAdministrator()
        {
            Assert.IsTrue(SatDOCKFirmwareUpgrade.Security.IsAdmin());
        }

        [Test]
        public void ResetDefaultsPutsThePinBackAndKeepsThePort()
        {
            Properties.Settings.Default.supervisorPin = "4321";
            Properties.Settings.Default.comport = 5;
            // Both settings are changed first so the asserts can tell a value put back by the
            // reset from one left alone.
            new leoComms().resetDefaults();
            Assert.AreEqual("0000", Properties.Settings.Default.supervisorPin);
            Assert.AreEqual(5, Properties.Settings.Default.comport);
        }
    }
}
