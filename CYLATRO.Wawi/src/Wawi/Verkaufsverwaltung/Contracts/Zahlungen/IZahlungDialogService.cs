using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Zahlungen
{
    /// <summary>
    /// Opens the dialog that sets the payments of a sales document.
    /// </summary>
    public interface IZahlungDialogService
    {
        /// <summary>
        /// The payments of the order: those it has, and a new one to add.
        /// </summary>
        void Load(VerkaufAuftragKey auftragKey);

        /// <summary>The payments of each of the orders, one after the other.</summary>
        void Load(IEnumerable<VerkaufAuftragKey> auftragKeys);

        /// <summary>The payments of the orders that the invoices bill, one after the other.</summary>
        void Load(IEnumerable<RechnungKey> rechnungKeys);

        /// <summary>The payments of the orders whose invoices the credit notes correct, one after the other.</summary>
        void Load(IEnumerable<GutschriftKey> gutschriftKeys);
    }
}
