using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen
{
    /// <summary>
    /// A sales document with its payments, as <see cref="IVorgaengeZahlungModel"/> holds it: the payments added and
    /// removed are kept until they are saved or accepted.
    /// </summary>
    public interface IZahlungsvorgang
    {
        Vorgangstyp Vorgangstyp { get; }

        /// <summary>The order whose payments these are.</summary>
        VerkaufAuftragKey AuftragKey { get; }

        /// <summary>Nothing of the document is open (its open value is zero or less).</summary>
        bool IstBezahlt { get; }

        /// <summary>The document's payments, the saved and the added.</summary>
        IList<IVorgangsZahlungModel> Zahlungen { get; }

        /// <summary>The payments added since the last save, not saved yet.</summary>
        IList<IVorgangsZahlungModel> NeueZahlungen { get; }

        /// <summary>The saved payments removed since the last save, to be deleted.</summary>
        IList<IVorgangsZahlungModel> EntfernteZahlungen { get; }
    }
}
