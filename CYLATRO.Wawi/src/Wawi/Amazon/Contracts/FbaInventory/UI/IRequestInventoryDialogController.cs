using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace CYLATRO.Wawi.Amazon.Contracts.FbaInventory.UI
{
    /// <summary>
    /// The dialog that asks Amazon for the FBA stock of an Amazon account (the transfer editor's "request" button).
    /// </summary>
    public interface IRequestInventoryDialogController : IDialogController
    {
        int UserId { get; set; }

        WindowSettings DefaultWindowSettings { get; }
    }
}
