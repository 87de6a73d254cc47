/*
 * Reads the install folder recorded in the uninstall entry of the 32-bit local-machine registry
 * view and returns it as an absolute path, or null if it is not found.
 */
using CYLATRO.Reunion.Extension;
using Microsoft.Win32;
using System;
using System.IO;

namespace CYLATRO.Reunion
{
    public static class Environment
    {
        public static string GetInstallDirectory()
        {
            // A null default makes a missing key, a missing value or a non-string value all come
            // back as null.
            string installLocation = Registry.GetRegistryHive(RegistryHive.LocalMachine, RegistryView.Registry32)
                .GetSubValue(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\CYLATRO-Wawi_is1", "InstallLocation", (string)null);
                        
            if (installLocation is null)
            {
                return null;
            }

            return Path.GetFullPath(installLocation);
        }
    }
}
