using System;
using System.Drawing.Printing;
using System.Linq;

namespace CYLATRO.Ausgabe
{
    /// <summary>
    /// Finds the installed printer that a stored printer name means.
    /// </summary>
    public static class DruckerMatcher
    {
        /// <summary>
        /// The installed printer of that name (case aside), else the one shared under that name on a print server
        /// (\\server\name); null where none is installed.
        /// </summary>
        public static string Match(string cDruckername)
        {
            var lDrucker = PrinterSettings.InstalledPrinters.Cast<string>().ToList();
            return lDrucker.FirstOrDefault(drucker => string.Equals(drucker, cDruckername, StringComparison.OrdinalIgnoreCase))
                   ?? lDrucker.FirstOrDefault(drucker => drucker.EndsWith("\\" + cDruckername, StringComparison.OrdinalIgnoreCase));
        }
    }
}
