/*
 * Stand-in for the installers that the updater runs (the SDK and face SDK setups, the MSI through
 * msiexec.exe, the passport and database installers, the updater's setup) and for their
 * uninstallers. What it installs is data of the package, not code: the installer file it runs for
 * (its own file, or the .msi that msiexec hands it after /i) ends with a line "[products]",
 * followed by one "DisplayName=DisplayVersion" line for each product to record, and optionally a
 * line "[files]" with "source=target" lines: files beside the installer that are copied to target
 * (a Windows path like the updater's own, which is relative to the working folder here).
 * An install records each product in the registry's Uninstall keys (DisplayName, DisplayVersion
 * and an UninstallString that runs this program again); "/uninstall NAME" removes the product.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.Win32;

static class Installer
{
    const string UninstallKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

    static int Main(string[] args)
    {
        string self = Assembly.GetEntryAssembly().Location;
        int uninstall = Array.FindIndex(args, a => a.Equals("/uninstall", StringComparison.OrdinalIgnoreCase));
        if (uninstall >= 0)
        {
            Registry.LocalMachine.DeleteSubKeyTree(UninstallKeyPath + "\\" + args[uninstall + 1], false);
            return 0;
        }

        int msi = Array.FindIndex(args, a => a.Equals("/i", StringComparison.OrdinalIgnoreCase));
        string installerFile = msi >= 0 ? args[msi + 1] : self;
        string text = Encoding.UTF8.GetString(File.ReadAllBytes(installerFile));
        int data = text.LastIndexOf("[products]", StringComparison.Ordinal);
        if (data < 0)
        {
            Console.Error.WriteLine("No [products] in " + installerFile);
            return 1;
        }

        string section = "";
        foreach (string line in text.Substring(data).Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0))
        {
            int separator = line.IndexOf('=');
            if (line.StartsWith("["))
            {
                section = line;
            }
            else if (section == "[products]")
            {
                using (var key = Registry.LocalMachine.CreateSubKey(UninstallKeyPath + "\\" + line.Substring(0, separator)))
                {
                    key.SetValue("DisplayName", line.Substring(0, separator));
                    key.SetValue("DisplayVersion", line.Substring(separator + 1));
                    key.SetValue("UninstallString", "\"" + self + "\" /uninstall \"" + line.Substring(0, separator) + "\"");
                }
            }
            else if (section == "[files]")
            {
                // The target's Windows folders are made as the updater's paths name them (on Linux each is
                // one name in the working folder, like the target itself)
                string target = line.Substring(separator + 1);
                for (int folderEnd = target.IndexOf('\\', 3); folderEnd > 0; folderEnd = target.IndexOf('\\', folderEnd + 1))
                {
                    Directory.CreateDirectory(target.Substring(0, folderEnd));
                }

                File.Copy(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(installerFile)), line.Substring(0, separator)), target, true);
            }
        }

        return 0;
    }
}
