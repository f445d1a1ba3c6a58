/*
 * Locates installed helper components. GetViewgenInstallPath reads the InstallPath value of the
 * Viewgen key under HKEY_LOCAL_MACHINE, first at the native path and then under Wow6432Node. It
 * returns the full path of RunViewgen.cmd only if that file exists, and an empty string otherwise.
 * JavaInstalled starts a process named Java and reports whether it ran and printed the expected
 * text.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace CALLAREL.Library.Potpourri
{
    public class CheckComponents
    {
        public string GetViewgenInstallPath()
        {
            string Path = "Software\\CALLAREL Software\\Viewgen\\";
            string ViewgenPath = string.Empty;
            try
            {
                RegistryKey InstallInfo = Registry.LocalMachine;
                InstallInfo = InstallInfo.OpenSubKey(Path);
                // A missing key falls back to the Wow6432Node path, where 32-bit registrations
                // land on 64-bit Windows.
                if (InstallInfo != null)
                {
                    // A key without InstallPath makes ToString throw, which sends control to the
                    // catch and its Wow6432Node retry.
                    ViewgenPath = InstallInfo.GetValue("InstallPath").ToString();
                }

                else
                {
                    Path = "Software\\Wow6432Node\\CALLAREL Software\\Viewgen\\";
                    InstallInfo = Registry.LocalMachine;
                    InstallInfo = InstallInfo.OpenSubKey(Path);
                    if (InstallInfo != null)
                    {
                        ViewgenPath = InstallInfo.GetValue("InstallPath").ToString();
                    }
                }

            }
            catch (Exception)
            {
                try
                {
                    Path = "Software\\Wow6432Node\\CALLAREL Software\\Viewgen\\";
                    RegistryKey InstallInfo = Registry.LocalMachine;
                    InstallInfo = InstallInfo.OpenSubKey(Path);
                    if (InstallInfo != null)
                    {
                        ViewgenPath = InstallInfo.GetValue("InstallPath").ToString();
                    }
                }
                catch (Exception)
                {

                    ViewgenPath = string.Empty;
                }
            }
            

            ViewgenPath += "\\RunViewgen.cmd";
            if (!File.Exists(ViewgenPath))
            {
                return string.Empty;
            }
            return ViewgenPath;
        }


        public bool JavaInstalled()
        {
            // if java is installed this process will run without problem otherwise it will raise an exception
            try
            {
                // Starting throws when no Java executable can be found on the search path, and the
                // catch then returns false.
                ProcessStartInfo psi = new ProcessStartInfo("Java");
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                psi.RedirectStandardOutput = true;
                Process p = new Process();
                p.StartInfo = psi;
                p.Start();
                p.WaitForExit();
                string output = p.StandardOutput.ReadToEnd();
                // True only when the process ran and its standard output contains '-version'.
                if (output.Contains("-version"))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

    }
}
