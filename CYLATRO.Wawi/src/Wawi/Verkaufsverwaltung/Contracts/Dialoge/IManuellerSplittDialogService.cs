using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge
{
    /// <summary>
    /// Splits the open quantity of an order into a new order, asking the user how.
    /// </summary>
    public interface IManuellerSplittDialogService
    {
        void SplitAuftrag(VerkaufAuftragKey auftragKey);
    }
}
