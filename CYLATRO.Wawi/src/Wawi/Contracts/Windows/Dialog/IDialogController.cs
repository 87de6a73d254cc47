namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// A controller that is shown as a dialog.
    /// </summary>
    public interface IDialogController
    {
    }
}
