using System;
using System.Collections.Generic;
using CYLATRO.Mvvm.Controller;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;

namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// A controller that is shown as a dialog (<see cref="IDialogWindowService" />): its head, the content of its
    /// content controller and its buttons. The host initializes it before showing it, and asks it before closing.
    /// </summary>
    public interface IDialogController : IController
    {
        DialogHeaderInformation HeaderInformation { get; }

        IList<DialogCommandViewModel> DialogCommands { get; }

        /// <summary>The controller whose view model the dialog shows.</summary>
        IContentController DialogContent { get; }

        /// <summary>
        /// Asked before the dialog closes on account of <paramref name="callSource" /> (the button pressed, null when
        /// the window itself is closed); calls <paramref name="continuationCall" /> with whether it may close.
        /// </summary>
        void ConfirmClosing(object callSource, Action<bool> continuationCall);
    }
}
