namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// A button of a dialog.
    /// </summary>
    public interface IDialogCommandViewModel
    {
        /// <summary>The text of the button.</summary>
        string Text { get; }

        /// <summary>True for the button that stands for closing the dialog without a choice.</summary>
        bool IsCancel { get; }
    }
}
