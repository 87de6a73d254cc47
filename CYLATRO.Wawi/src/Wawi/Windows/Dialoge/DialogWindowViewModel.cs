using System;
using System.Collections.Generic;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace CYLATRO.Wawi.Windows.Dialoge
{
    /// <summary>
    /// What the window of a dialog controller shows and does: its head, the content view model, its buttons. A button
    /// runs its command, then the dialog closes once its controller agrees (also when it answers later); the button
    /// that closed it is the result.
    /// </summary>
    public class DialogWindowViewModel
    {
        private readonly IDialogController _dialogController;

        public DialogWindowViewModel(IDialogController dialogController)
        {
            _dialogController = dialogController;
        }

        /// <summary>The dialog was allowed to close.</summary>
        public event EventHandler Closed;

        public string Title => _dialogController.HeaderInformation.Title;

        public string SubTitle => _dialogController.HeaderInformation.SubTitle;

        public object Content => _dialogController.DialogContent?.ContentViewModel;

        public IList<DialogCommandViewModel> Commands => _dialogController.DialogCommands;

        public bool IsClosed { get; private set; }

        /// <summary>The button that closed the dialog; null while it is open or when the window itself was closed.</summary>
        public DialogCommandViewModel Result { get; private set; }

        /// <summary>
        /// A button is pressed: runs its command where it can, then asks the controller whether the dialog may close.
        /// </summary>
        public void Press(DialogCommandViewModel dialogCommand)
        {
            if (dialogCommand.Command?.CanExecute(null) == true)
            {
                dialogCommand.Command.Execute(null);
            }

            RequestClose(dialogCommand);
        }

        /// <summary>
        /// Closes the dialog on account of <paramref name="callSource" /> (null: the window itself) once the
        /// controller agrees.
        /// </summary>
        public void RequestClose(DialogCommandViewModel callSource)
        {
            if (IsClosed)
            {
                return;
            }

            _dialogController.ConfirmClosing(callSource, mayClose =>
            {
                if (mayClose && !IsClosed)
                {
                    IsClosed = true;
                    Result = callSource;
                    Closed?.Invoke(this, EventArgs.Empty);
                }
            });
        }
    }
}
