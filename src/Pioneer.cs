/*
 * Writes the application's name, startup folder, version and main module file name as values under
 * a product-named key in the local-machine registry.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO;


namespace EvriTec
{
    class Pioneer
    {
        public void setRegVals()
        {
            // CreateSubKey opens keys that already exist, so repeated calls overwrite the same
            // values.
            RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE");
            key = key.CreateSubKey("Keelworks");
            key = key.CreateSubKey(Application.ProductName);
            Process myProcess = Process.GetCurrentProcess();
            key.SetValue("Name", Application.ProductName);
            key.SetValue("Path", Application.StartupPath);
            key.SetValue("Version", Application.ProductVersion);
            key.SetValue("ProcessName", myProcess.MainModule.ModuleName);

        }

    }
}
