/*
 * Each read of InstalledProducts scans the Windows Update product results in the 32-bit view of
 * the local machine registry and rebuilds a dictionary from scratch. Only top-level keys for the
 * .NET Framework, keys starting with "WWSB.WDHD." and Visual C++ 2005 redistributable keys are
 * walked. Their subkeys map to a product name, and the subkeys one level below those map to a
 * build or a product name. CheckForMissingUpdates reads this property.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace melveFen.Classes.Startup.WawiUpgrade
{
    /// <summary>
    /// Diese Klasse dient dazu auf vorhandensein aller windowsUpdates zu prfen welche für die quadeDor gebraucht werden.
    /// </summary>
    public static class DotNetUpdates
    {
        /// <summary>
        /// Gets the product and Build Infos from Windows Registry.
        /// </summary>
        /// <value>
        /// The product infos.
        /// </value>
        public static Dictionary<string, string> InstalledProducts
        {
            get
            {
                // Keys compare without regard to case, so subkey names that differ only in case
                // share one entry.
                Dictionary<string, string> productInfos = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                // If the Products key is absent, OpenSubKey returns null and GetSubKeyNames
                // throws; this catch then yields an empty dictionary.
                try
                {
                    // RegistryView.Registry32 makes a 64-bit Windows read the WOW6432Node branch,
                    // not the native 64-bit one.
                    using (
                        RegistryKey installedRoot =
                            RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\WindowsUpdate\\UpdateResults\\Products"))
                    {
                        string[] skus = installedRoot.GetSubKeyNames();
                        foreach (string sku in skus)
                        {
                            // The tests are case-sensitive; top-level keys that fail all three are
                            // skipped, and only their subkeys are recorded, never the top-level
                            // names themselves.
                            if (sku.Contains(".NETFramework") || sku.StartsWith("WWSB.WDHD.") || sku.Contains("Visual_C___2005_Redistributable"))
                            {
                                try
                                {
                                    using (RegistryKey skuNode = installedRoot.OpenSubKey(sku))
                                    {
                                        string productName = (string)skuNode.GetValue("Product Name", "");

                                        foreach (var item in skuNode.GetSubKeyNames())
                                        {
                                            try
                                            {
                                                // The inner try blocks isolate failures: an
                                                // unreadable key, or a non-string value that makes
                                                // the cast throw, skips only that subkey.
                                                using (RegistryKey skuSubNode1 = skuNode.OpenSubKey(item))
                                                {
                                                    productName = (string)skuSubNode1.GetValue("Product Name", "");
                                                    // A missing Product Name value maps the key to an
                                                    // empty string, not to no entry.
                                                    productInfos[item] = productName;

                                                    if (skuSubNode1.SubKeyCount > 0)
                                                    {
                                                        foreach (var item2 in skuSubNode1.GetSubKeyNames())
                                                        {
                                                            try
                                                            {
                                                                using (RegistryKey skuSubNode2 = skuSubNode1.OpenSubKey(item2))
                                                                {
                                                                    // Build is preferred; for example, a key with no
                                                                    // Build value falls back to its Product Name, and to
                                                                    // an empty string if both are absent.
                                                                    productName = (string)skuSubNode2.GetValue("Build", "");

                                                                    if (productName == "")
                                                                        productName = (string)skuSubNode2.GetValue("Product Name", "");

                                                                    // Both levels write into one dictionary, so a deeper
                                                                    // key with the same name as an earlier one
                                                                    // overwrites it.
                                                                    productInfos[item2] = productName;
                                                                }
                                                            }
                                                            catch { }
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                catch { }
                // Because each level catches its own errors, this returns whatever was collected
                // before any failure.
                return productInfos;
            }
        }

        /// <summary>
        /// Checks for missing updates.
        /// </summary>
        public static void CheckForMissingUpdates()
        {
            var all = InstalledProducts;
        }
    }
}
