using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace CYLATRO.Wawi.Amazon.ManuellerVersand.Contracts
{
    /// <summary>
    /// The dialog that sets the shipping state of Amazon orders by hand (the Amazon orders list's "Versandstatus manuell setzen";
    /// the list shows that its module is missing where no implementation is registered).
    /// </summary>
    public interface IAmazonManuellerVersandDialogController : IDialogController
    {
        /// <summary>The orders the dialog shows.</summary>
        void SetShownOrders(AmazonAuftragKey[] amazonAuftraege);
    }
}
