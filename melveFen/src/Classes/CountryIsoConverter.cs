using System.Collections.Generic;

namespace melveFen.Classes
{
    /// <summary>
    /// Converts country ISO codes between simplified codes and CYLATRO-Wawi's internal codes.
    /// </summary>
    public class CountryIsoConverter
    {
        /// <summary>
        /// Keys are the codes replaced on export; values are what is reported instead.
        /// </summary>
        private static readonly Dictionary<string, string> SimplifiedToWawiIso = new Dictionary<string, string>()
        {
            { "XI", "GB" },
        };

        /// <summary>
        /// Converts a CYLATRO-Wawi internal ISO code to a simplified ISO code for export.
        /// Returns the original code if no mapping is found.
        /// </summary>
        /// <param name="iso">The CYLATRO-Wawi internal ISO code.</param>
        /// <returns>The simplified ISO code, or the original code if no mapping exists.</returns>
        public static string ConvertIsoForExport(string iso)
        {
            // A null iso throws here, because dictionary keys cannot be null. Lookup is ordinal,
            // so only the exact "XI" is reported as "GB".
            if(SimplifiedToWawiIso.TryGetValue(iso, out string simplifiedIso))
                return simplifiedIso;

            return iso;
        }

        /// <summary>
        /// Converts a simplified ISO code to CYLATRO-Wawi's internal ISO code for import.
        /// Returns the original code if no mapping is found.
        /// </summary>
        /// <param name="iso">The simplified ISO code.</param>
        /// <param name="postCode">Post code of the address to be imported</param>
        /// <returns>The CYLATRO-Wawi internal ISO code, or the original code if no mapping exists.</returns>
        public static string ConvertIsoForImport(string iso, string postCode)
        {
            // Only an exact, case-sensitive "GB" with a post code beginning "BT" becomes "XI", so
            // "gb" or "bt12" pass through unchanged. A null post code throws when iso is "GB".
            if(iso == "GB" && postCode.StartsWith("BT"))
                return "XI";

            return iso;
        }
    }
}
