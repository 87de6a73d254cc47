/*
 * Warns about one known .NET hotfix that the running installation may lack. CheckForMissingUpdates
 * reads the InstalledProducts map once, compares it with the exact runtime version, and only when
 * both conditions hold does it open a download page and show a notice. InstalledProducts builds
 * that map from the 32-bit view of the machine-wide updates registry branch. Every registry step
 * is wrapped in its own empty catch, so neither member throws for registry problems: they simply
 * see fewer entries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using privaNix;
using Microsoft.Win32;

namespace melveFen.Classes.UpdateChecker
{
    /// <summary>
    /// Klasse um einige Microsoft bedingte Probleme zu beheben
    /// </summary>
    public static class DotNetUpdates
    {
        /// <summary>
        /// Prüft alle Systemvoraussetzungen
        /// </summary>
        public static void CheckForMissingUpdates()
        {
            // The map is built once per call, so the registry is read once even though only a
            // single key is looked up.
            Dictionary<string, string> installedProducts = InstalledProducts;

            // Fall 1: .NET 4.0. (spezifisches Build, mit Hotfix-Problem    )
            // Siehe Patch von Microsoft: https://connect.microsoft.com/VisualStudio/Downloads/DownloadDetails.aspx?DownloadID=31723
            Version v = Environment.Version;
            // Applies only to build 4.0.30319 with revision below 17600. For example, 4.0.30319.1
            // matches and 4.0.30319.17929 does not. The key lookup ignores case because of the
            // dictionary's comparer.
            if (v.Major == 4 && v.Minor == 0 && v.Build == 30319 && v.Revision < 17600 && !installedProducts.ContainsKey("KB2402064"))
            {
                // Microsoft Download-Seite im Hintergrund öffnen
                try { Process.Start("https://connect.microsoft.com/VisualStudio/Downloads/DownloadDetails.aspx?DownloadID=31723"); }
                catch { }

                // The notice is shown even when starting the browser failed, because the empty
                // catch above swallows that error.
                cylatroMessageBox.Show(
                    "Um ein Problem beim Versenden von E-Mails zu umgehen installieren Sie bitte den .NET Hotfix KB2402064 von Microsoft.\r\n" +
                    "Die Seite zum Download öffnet sich im Hintergrund.\r\n\r\n" +
                    "+Ohne den Hotfix können Sie keine E-Mail Änhange mit einem Dateinamen der länger ist als 20 Zeichen versenden.");
            }
        }

        /// <summary>
        /// Liefert alle installierten Microsoft-Updates
        /// </summary>
        public static Dictionary<string, string> InstalledProducts
        {
            get
            {
                // Keys compare case-insensitively, so a later name that differs only in case
                // overwrites an earlier entry instead of adding a second one.
                Dictionary<string, string> oBack = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

                try
                {
                    // If the branch is missing, OpenSubKey returns null and the following
                    // GetSubKeyNames throws. The outer catch then returns an empty map.
                    using (RegistryKey rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\Updates"))
                    {
                        foreach (string s in rk.GetSubKeyNames())
                        {
                            // Only first-level keys whose names mention the framework or start
                            // with "KB" are searched, and these names are never added to the map
                            // themselves. Only their children and grandchildren are added.
                            if (s.Contains(".NET Framework") || s.StartsWith("KB") || s.Contains(".NETFramework"))
                            {
                                try
                                {

                                    using (RegistryKey rk2 = rk.OpenSubKey(s))
                                    {
                                        string loc = (string)rk2.GetValue("PackageName", "");
                                        foreach (string s2 in rk2.GetSubKeyNames())
                                        {
                                            try
                                            {
                                                // A failure on one second-level key, such as access
                                                // denial or a non-string PackageName causing an
                                                // invalid cast, skips only that key and its
                                                // children.
                                                using (RegistryKey rk3 = rk2.OpenSubKey(s2))
                                                {
                                                    loc = (string)rk3.GetValue("PackageName", "");
                                                    // Second-level entries store PackageName, or an
                                                    // empty string if it is absent. For example, a child
                                                    // "KB123" holding PackageName "P" yields
                                                    // oBack["KB123"] = "P".
                                                    oBack[s2] = loc;
                                                    if (rk3.SubKeyCount > 0)
                                                    {
                                                        foreach (string s3 in rk3.GetSubKeyNames())
                                                        {

                                                            try
                                                            {
                                                                using (RegistryKey rk4 = rk3.OpenSubKey(s3))
                                                                {
                                                                    loc = (string)rk4.GetValue("PackageName", "");
                                                                    if (loc == "")
                                                                    {
                                                                        // Third-level entries fall back to Description when
                                                                        // PackageName is absent or empty, so these values
                                                                        // are more often non-empty.
                                                                        loc = (string)rk4.GetValue("Description", "");
                                                                    }
                                                                    oBack[s3] = loc;
                                                                }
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
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                catch { }
                return oBack;
            }
        }
    }
}
