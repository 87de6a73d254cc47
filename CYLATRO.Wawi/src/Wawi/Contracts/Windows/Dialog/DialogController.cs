using System;
using System.Collections.Generic;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;

namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// A dialog around the content of <typeparamref name="TContent" />: its head, its buttons, and whether it may
    /// close (yes, unless a subclass says otherwise). <see cref="IDialogWindowService" /> shows it.
    /// </summary>
    public abstract class DialogController<TContent> : IDialogController
        where TContent : IContentController
    {
        protected DialogController(TContent dialogContentController)
        {
            DialogContentController = dialogContentController;
        }

        public TContent DialogContentController { get; }

        public DialogHeaderInformation HeaderInformation { get; } = new DialogHeaderInformation();

        public IList<DialogCommandViewModel> DialogCommands { get; } = new List<DialogCommandViewModel>();

        IContentController IDialogController.DialogContent => DialogContentController;

        /// <summary>
        /// Readies the dialog before it is shown (<see cref="OnInitialize" />).
        /// </summary>
        public void Initialize()
        {
            OnInitialize();
        }

        protected virtual void OnInitialize()
        {
        }

        /// <summary>
        /// Asked before the dialog closes on account of <paramref name="callSource" /> (the button pressed);
        /// calls <paramref name="continuationCall" /> with whether it may close.
        /// </summary>
        public virtual void ConfirmClosing(object callSource, Action<bool> continuationCall)
        {
            continuationCall(true);
        }
    }
}
