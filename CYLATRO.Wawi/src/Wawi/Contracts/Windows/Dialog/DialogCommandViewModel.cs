namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// A button of a dialog.
    /// </summary>
    public class DialogCommandViewModel : IDialogCommandViewModel
    {
        public DialogCommandViewModel(string text)
        {
            Text = text;
        }

        public string Text { get; }

        public bool IsCancel { get; private set; }

        /// <summary>The "Abbrechen" button.</summary>
        public static DialogCommandViewModel CancelCommand()
        {
            return new DialogCommandViewModel("Abbrechen") { IsCancel = true };
        }
    }
}
