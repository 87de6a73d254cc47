using System;
using System.Collections.Generic;

namespace CYLATRO.Data.Contracts.TransferObjects.License
{
    /// <summary>
    /// A product licence of the client company as the licence check confirmed it.
    /// </summary>
    public class VerifiedLizenzDto
    {
        public int LicenseKey { get; set; }

        public LicenseProductType ApplicationType { get; set; }

        public int Limited { get; set; }

        public bool Active { get; set; }

        public DateTime? Created { get; set; }

        public DateTime? Expires { get; set; }

        /// <summary>
        /// Additional values of the licence by name, e.g. its "token".
        /// </summary>
        public Dictionary<string, string> Requirements { get; set; }
    }
}
