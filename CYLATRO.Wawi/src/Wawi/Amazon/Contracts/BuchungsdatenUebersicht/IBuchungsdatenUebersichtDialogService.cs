using System.Collections.Generic;

namespace CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenUebersicht
{
    /// <summary>
    /// Shows the booking data of Amazon orders: the external receipts' transactions of the order numbers.
    /// </summary>
    public interface IBuchungsdatenUebersichtDialogService
    {
        void ShowBuchungsdatenUebersicht(List<string> orderIds);
    }
}
