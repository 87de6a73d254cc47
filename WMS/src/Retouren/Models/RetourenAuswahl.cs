/*
 * Exposes one return-selection row as read-only typed properties, each reading a named column
 * through the base class lookups and passing a fallback of 0, an empty string or
 * DateTime.MinValue.
 */
using prireTec;
using System;

namespace WMS.Retouren.Models
{
    /// <summary>
    /// A row for choosing a return, read through cylatroObject column lookups.
    /// </summary>
    public class RetourenAuswahl : cylatroObject
    {
        public RetourenAuswahl() : base() { }

        /// <summary>
        /// Every property calls its lookup on each access, so the string key must match the column
        /// name exactly.
        /// </summary>
        public int kRMRetoure { get { return GetInt32OrDefault("kRMRetoure", 0); } }
        public string cRetoureNr { get { return GetStringOrDefault("cRetoureNr", string.Empty); } }
        public string Benutzer { get { return GetStringOrDefault("Benutzer", string.Empty); } }
        public string Bestellnummer { get { return GetStringOrDefault("Bestellnummer", string.Empty); } }
        public string Warenlager { get { return GetStringOrDefault("Warenlager", string.Empty); } }
        public string Rechnungsnummer { get { return GetStringOrDefault("Rechnungsnummer", string.Empty); } }
        /// <summary>
        /// DateTime.MinValue as the fallback marks a row with no creation date.
        /// </summary>
        public DateTime dErstellt { get { return GetDateTimeOrDefault("dErstellt", DateTime.MinValue); } }
    }
}
