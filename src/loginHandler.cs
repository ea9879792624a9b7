/*
 * Finds a serial port where a USB device answers a firmware programmer, and checks and installs
 * that device's USB driver. isInUpgradeMode calls selectcommPort, which writes a batch file that
 * runs an external programmer to read the chip signature on one COM port at a time. It then judges
 * the result from the last two lines of the programmer's output. driverInsatllRequrire combines a
 * WMI scan of Plug and Play entities with a registry scan, and insatllDrivers asks the user before
 * running the setup program. Waits are loops that call Application.DoEvents, so the Windows Forms
 * message queue keeps being processed while these methods block.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Management;
using Microsoft.Win32;

namespace EvriTec
{
    class loginHandler
    {
        //check whether a device answers in upgrade mode
        public static bool isInUpgradeMode(leoComms serComm)
        {
            try
            {
                // -1 means no port answered. It is the loop's sentinel and also what
                // selectcommPort returns on failure.
                int comm_num = -1;

                int max_retry = 2;
                int trying = -1;
                // There are two attempts. On the first (trying 0) only filtered ports are scanned.
                // On the second, after a 1 second sleep, every port is scanned. The loop stops at
                // the first result other than -1.
                while (++trying < max_retry)
                {
                    if(trying==0)
                        comm_num = selectcommPort(true, serComm);
                    else
                    {
                        serComm.sleep(1000);
                        comm_num = selectcommPort(serComm);
                    }
                    if (!(comm_num == -1))
                        break;
                }

                if (!(comm_num == -1))
                    return true;
            }
            catch
            {

            }

            // Any exception thrown during the scan also ends here as false.
            return false;
        }

        private static int selectcommPort(leoComms serialcomms)
        {
            return selectcommPort(false, serialcomms);
        }



        /// <summary>
        /// Returns the COM number of the first port whose signature read succeeds, or -1. The same
        /// batch file is rewritten, run hidden and read for each candidate port in turn.
        /// </summary>
        private static int selectcommPort(bool onlyBeamDevice, leoComms serialcomms)
        {
            ArrayList availablecomm;
            availablecomm = serialcomms.GetComFriendlyNames();
            int commNum;

            foreach (string item in availablecomm)
            {
                // ToLower makes the filter text match regardless of case.
                if (onlyBeamDevice && !item.ToLower().Contains("beam"))
                    continue;
                string fileName;
                TextWriter thetextfile;
                commNum = serialcomms.getCommNum(item);
                fileName = "";

                try
                {
                    // The working directory changes so the bare executable name in the batch file
                    // resolves inside this folder. It stays changed for the rest of the process.
                    Environment.CurrentDirectory = Application.StartupPath + "\\firmware\\FM";
                    fileName = Application.StartupPath + "\\firmware\\FM\\getComm.bat";
                    thetextfile = new StreamWriter(fileName, false);
                    // The file is overwritten for each port, not appended. For port 5 it holds
                    // COM(5,38400).
                    thetextfile.Write("FM.EXE COM(" + commNum + ",38400) DEVICE(LPC2468,12) READSIGNATURE");
                    thetextfile.Close();
                }
                catch (UnauthorizedAccessException)
                {
                    // An access failure ends the whole scan with -1, and no later port is tried.
                    MessageBox.Show("PDMS cannot access certain files that are require to reprogram. Please run PDMS as administrator and try again", "Access Denied",MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
                }
                catch
                {
                    return -1;
                }
                ProcessStartInfo info = new ProcessStartInfo(fileName);
                info.RedirectStandardOutput = true;
                info.CreateNoWindow = true;
                info.WindowStyle = ProcessWindowStyle.Hidden;
                info.UseShellExecute = false;

                using (Process getSig = Process.Start(info))
                using (StreamReader gets = getSig.StandardOutput)
                {
                    // The output is read only after the child exits. Until then this loop spins
                    // and pumps messages.
                    while (!getSig.HasExited)
                    {
                        Application.DoEvents();
                    }

                    if (getSig.HasExited)
                    {
                        string readcommd;
                        readcommd = gets.ReadToEnd();
                        readcommd = readcommd.Replace("\r\n", "\n");
                        readcommd = readcommd.Trim();
                        // The split is only on '\n', so a line may still end in a lone '\r'; each line
                        // is trimmed before it is matched.
                        string[] whichline = readcommd.Split(new char[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);

                        // A port counts as found when the second-to-last line contains "Device
                        // selected" and the last line lacks the invalid-command text. With fewer
                        // than two non-empty lines this index throws, and isInUpgradeMode then
                        // returns false.
                        if (whichline[whichline.Length - 2].Trim().Contains("Device selected"))
                        {
                            if (!whichline[whichline.Length - 1].Trim().Contains("Signature read failed: invalid command"))
                            {
                                // The 2 second pause happens before the port number is handed
                                // back.
                                waitfor2Sec();
                                return commNum;
                            }
                        }

                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Messages are pumped once before and once after the sleep. The UI does not respond during
        /// the 2 seconds between them.
        /// </summary>
        private static void waitfor2Sec()
        {
            Application.DoEvents();
            Thread.Sleep(2000);
            Application.DoEvents();
        }

        /// <summary>
        /// Returns true if any local Win32_PnPEntity has a DeviceID containing the given text,
        /// compared case-sensitively. Instances whose DeviceID cannot be read are skipped, and any
        /// other failure returns false.
        /// </summary>
        private static bool isDeviceConnected(string drviceID)
        {
            try
            {
                ManagementPath path = new ManagementPath();
                path.Server = ".";
                path.NamespacePath = "root\\CIMV2";
                path.RelativePath = "Win32_PnPentity";

                // The get options set a 2 second timeout for the WMI operation.
                using (ManagementClass wmi = new ManagementClass(new ManagementScope(path), path, new ObjectGetOptions(null, new TimeSpan(0, 0, 0, 2), true)))
                {
                    using (ManagementObjectCollection instances = wmi.GetInstances())
                    {
                        foreach (ManagementObject instance in instances)
                        using (instance)
                        {
                            try
                            {
                                PropertyDataCollection properties = instance.Properties;
                                if (properties["DeviceID"].Value.ToString().Contains(drviceID))
                                    return true;
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Opens each subkey of a fixed class key under ControlSet001. It returns true if any value
        /// in any subkey, as a lower-cased string, contains the lower-cased id. If the class key is
        /// missing, the result is false.
        /// </summary>
        private static bool isDriversInstalled(string drviceID)
        {
            try
            {
                RegistryKey rootSoftware = Registry.LocalMachine;
                string softwareLoc = "SYSTEM\\ControlSet001\\Control\\Class\\{4D36E978-E325-11CE-BFC1-08002BE10318}";
                using (RegistryKey rootCheck = rootSoftware.OpenSubKey(softwareLoc))
                {
                    if (rootCheck == null)
                        return false;

                    string[] secondRoot = rootCheck.GetSubKeyNames();
                    foreach (string str in secondRoot)
                    {
                        try
                        {
                            // A subkey that cannot be opened, or a null value, throws inside the
                            // inner try. That subkey is skipped and the scan goes on.
                            using (RegistryKey currentKey = rootSoftware.OpenSubKey(softwareLoc + "\\" + str))
                            {
                                string[] subKeys = currentKey.GetValueNames();
                                foreach (string subStr in subKeys)
                                {
                                    if (currentKey.GetValue(subStr).ToString().ToLower().Contains(drviceID.ToLower()))
                                        return true;
                                }
                            }
                        }
                        catch
                        {

                        }

                    }
                }
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Returns true only when the device is present and no registry entry mentions it. An
        /// exception is shown in a message box and the result is false.
        /// </summary>
        public static bool driverInsatllRequrire()
        {
            try
            {
                string deviceID = @"USB\VID_FFFF&PID_0005";
                if (isDeviceConnected(deviceID))
                {
                    if (!isDriversInstalled(deviceID))
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return false;
        }

        public static void insatllDrivers()
        {
            try
            {
                string filePath = Application.StartupPath;
                filePath += @"\Beam Universal USB Driver\setup files\Beam USB drivers files\";

                // The installer must match the bitness of Windows, not of this process.
                if (!Environment.Is64BitOperatingSystem)
                    filePath += "driver 32bit.exe";
                else
                    filePath += "driver 64bit.exe";
                // The installer runs only if the user answers Yes. A 6 second pumped wait follows
                // it. Exceptions are swallowed.
                if (MessageBox.Show("PDMS cannot communicate because the USB drivers were not present." + Environment.NewLine + "Would you like to install USB driver now?", "USB driver",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    runSetupFile(filePath);
                    sleep(6000);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// For about 15 seconds it repeatedly closes new-hardware wizard windows. Then it starts
        /// the setup program and pumps messages until that program exits.
        /// </summary>
        public static void runSetupFile(string path)
        {
            DateTime currentTime = DateTime.Now;
            // Seconds is the whole-seconds part of the elapsed time, so the loop ends once it
            // reaches 15.
            while (DateTime.Now.Subtract(currentTime).Seconds < 15)
            {
                findNewHardware();
                Application.DoEvents();
            }


            using (Process process = new Process())
            {
                // The child starts in the application folder, and this process's own current
                // directory is moved there as well.
                process.StartInfo.WorkingDirectory = Application.StartupPath;
                Environment.CurrentDirectory = Application.StartupPath;
                process.StartInfo.FileName = path;
                process.Start();
                while (!process.HasExited)
                    Application.DoEvents();
            }
        }

        /// <summary>
        /// Kills the first process whose main window title exactly equals one of the two wizard
        /// titles, then waits 200 ms and returns. The finally block disposes every Process in the
        /// snapshot, even on that early return.
        /// </summary>
        public static void findNewHardware()
        {
            Process[] processlist = Process.GetProcesses();

            try
            {
                foreach (Process tempProcess in processlist)
                {
                    if (tempProcess.MainWindowTitle.Equals("Found New Hardware Wizard") || tempProcess.MainWindowTitle.Equals("Found New Hardware"))
                    {
                        tempProcess.Kill();
                        Thread.Sleep(200);
                        return;
                    }
                }
            }
            finally
            {
                foreach (Process tempProcess in processlist)
                    tempProcess.Dispose();
            }
            // This is reached only when no matching window was found.
            Application.DoEvents();
        }

        /// <summary>
        /// Waits under 600 ms block with a plain Thread.Sleep. Longer waits loop in 100 ms steps
        /// and pump messages until the deadline, so sleep(6000) runs about 60 steps and may overrun
        /// by roughly one step.
        /// </summary>
        public static void sleep(int ms)
        {
            if (ms < 600)
            {
                Thread.Sleep(ms);
            }
            else
            {
                DateTime currentTime = DateTime.Now;
                currentTime = currentTime.AddMilliseconds(ms);
                while (DateTime.Now < currentTime)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
            }
        }

    }
}
