using System.Diagnostics;
using System.Security.Principal;
using System.Windows.Forms;

namespace SatDOCKFirmwareUpgrade
{
    /// <summary>
    /// Administrator rights: the program writes its registry values under LocalMachine and runs
    /// the firmware and driver tools, so Program.Main restarts it elevated when they are missing.
    /// </summary>
    static class Security
    {
        public static bool IsAdmin()
        {
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        public static void RestartElevated()
        {
            ProcessStartInfo info = new ProcessStartInfo(Application.ExecutablePath);
            info.UseShellExecute = true;
            info.Verb = "runas";
            info.WorkingDirectory = System.Environment.CurrentDirectory;
            Process.Start(info);
        }
    }
}
