namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// Shows a dialog controller in a window of its own: its head, the view of its content and a button for each of
    /// its commands. A button runs its command, then the dialog closes unless the controller refuses.
    /// </summary>
    public interface IDialogWindowService
    {
        /// <summary>
        /// Shows the dialog and waits until it is closed; the button that closed it, null when the window itself was
        /// closed.
        /// </summary>
        DialogCommandViewModel ShowDialog(IDialogController dialogController, WindowSettings windowSettings = null, object owner = null);

        /// <summary>
        /// Shows the dialog without waiting for it.
        /// </summary>
        void Show(IDialogController dialogController, WindowSettings windowSettings = null, object owner = null);
    }
}
