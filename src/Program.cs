/*
 * Relaunches itself elevated when not running as administrator, then sets registry values, warns
 * on Windows NT 5.0, fixes the thread culture to en-GB and runs a splash form followed by the main
 * form, writing any exception to err.txt.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace EvriTec
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
			try
			{

					// Elevate the process if it is not run as administrator.
					try { if (!SatDOCKFirmwareUpgrade.Security.IsAdmin()) { SatDOCKFirmwareUpgrade.Security.RestartElevated(); Environment.Exit(0); return; } }catch { }

					new Pioneer().setRegVals();

					Application.EnableVisualStyles();
					Application.SetCompatibleTextRenderingDefault(false);

					OperatingSystem os = Environment.OSVersion;
					// Only version 5.0 (Windows 2000) matches; 5.1 and later skip the warning.
					if (os.Platform ==  PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 0)
					{
						MessageBox.Show("You are running older version of windows, some feature may not work correctly or may result in error", "Caution", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-gb");
					// Application.Run blocks until the splash form closes, so the main form's loop
					// starts only afterwards.
					Application.Run(new splashScrn());
					Application.Run(new Main_New());
			}
			catch(Exception ex)
			{
				// A relative path puts err.txt in the working directory, and each failure
				// overwrites it.
				System.IO.StreamWriter sw = new System.IO.StreamWriter("err.txt");
                sw.WriteLine(ex.Message + " || ");
                sw.WriteLine(ex.Source + " || ");
                sw.WriteLine(ex.StackTrace + " || ");
                sw.WriteLine(ex.Data + " || ");
                sw.WriteLine(ex.InnerException + " || ");
                sw.WriteLine(ex.TargetSite);
				sw.Close();

			}
        }

       }
}
