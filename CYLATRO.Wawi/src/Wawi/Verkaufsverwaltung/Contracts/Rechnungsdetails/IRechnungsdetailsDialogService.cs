using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungsdetails
{
    /// <summary>
    /// Opens the details dialog of an invoice.
    /// </summary>
    public interface IRechnungsdetailsDialogService
    {
        /// <summary>The stored invoice, to edit.</summary>
        void EditRechnung(RechnungKey rechnungKey);

        /// <summary>A new invoice of the order (only its delivered quantities where asked), to edit before it is saved.</summary>
        void CreateAndEditRechnung(VerkaufAuftragKey auftragKey, bool nurGelieferteMenge);
    }
}
