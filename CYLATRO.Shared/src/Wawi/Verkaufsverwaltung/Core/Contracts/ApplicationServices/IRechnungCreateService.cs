namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// Creates invoices and invoice corrections (Rechnungskorrekturen) of the sales core.
    /// </summary>
    public interface IRechnungCreateService
    {
        /// <summary>Creates and saves the invoice of the order.</summary>
        void CreateRechnung(CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey auftragKey);
    }
}
