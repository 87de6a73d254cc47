/*
 * Holds one sales process's type, order key and paid state with its payments, plus two change
 * lists of the payments added and removed since the last accept.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Zahlungen
{
    /// <inheritdoc cref="IZahlungsvorgang"/>
    public class Zahlungsvorgang : IZahlungsvorgang
    {
        public Zahlungsvorgang(Vorgangstyp vorgangstyp, VerkaufAuftragKey auftragKey, bool istBezahlt, IEnumerable<IVorgangsZahlungModel> zahlungen)
        {
            Vorgangstyp = vorgangstyp;
            AuftragKey = auftragKey;
            IstBezahlt = istBezahlt;
            // The given payments are copied into a new list, so later adds and removes leave the
            // caller's sequence untouched.
            Zahlungen = new List<IVorgangsZahlungModel>(zahlungen);
        }

        public Vorgangstyp Vorgangstyp { get; }

        public VerkaufAuftragKey AuftragKey { get; }

        public bool IstBezahlt { get; }

        public IList<IVorgangsZahlungModel> Zahlungen { get; }

        public IList<IVorgangsZahlungModel> NeueZahlungen { get; } = new List<IVorgangsZahlungModel>();

        public IList<IVorgangsZahlungModel> EntfernteZahlungen { get; } = new List<IVorgangsZahlungModel>();
    }
}
