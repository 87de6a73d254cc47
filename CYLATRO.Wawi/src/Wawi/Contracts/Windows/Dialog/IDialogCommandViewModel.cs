namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// A button of a dialog.
    /// </summary>
    public interface IDialogCommandViewModel
    {
    }
}
