using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts
{
    /// <summary>
    /// Shows the shipping information of an order or of an invoice's orders: their delivery notes and packages.
    /// </summary>
    public interface IVersandinfoDialogService
    {
        void LoadData(VerkaufAuftragKey auftragKey);

        void LoadData(RechnungKey rechnungKey);
    }
}
