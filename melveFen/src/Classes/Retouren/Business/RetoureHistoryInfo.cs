/*
 * Immutable carrier that bundles the user, customer, return and sales order keys with the return
 * and order numbers, all as read-only properties set once in the constructor.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Identity.Abstractions;

namespace melveFen.Classes.Retouren.Business {
    internal class RetoureHistoryInfo {
        public BenutzerKey BenutzerKey { get; }
        public KundeKey KundeKey { get; }
        internal RetoureKey RetoureKey { get; }
        internal string Retourenummer { get; }
        internal VerkaufAuftragKey AuftragKey { get; }
        internal string Auftragsnummer { get; }

        /// <summary>
        /// Stores every argument unchanged; no null or empty-key checks are made here, so callers
        /// must pass consistent values.
        /// </summary>
        internal RetoureHistoryInfo(BenutzerKey benutzerKey, KundeKey kundeKey, RetoureKey retoureKey, string retourenummer,
            VerkaufAuftragKey auftragkey, string auftragsnummer) {
            BenutzerKey = benutzerKey;
            KundeKey = kundeKey;
            RetoureKey = retoureKey;
            Retourenummer = retourenummer;
            AuftragKey = auftragkey;
            Auftragsnummer = auftragsnummer;
        }
    }
}
