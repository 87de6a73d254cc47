using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Shared;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace CYLATRO.Wawi.Contracts.Windows
{
    /// <summary>
    /// The message with buttons of one's own in the form that the start-up hooks call it, and the forms in which the
    /// payment matching's PayPal and Mollie dialogs show a message and wait for a task, and the form in which the payment
    /// area and its fetch run wait for an action.
    /// </summary>
    public static class MessageWindowServiceExtensions
    {
        /// <summary>
        /// Shows <paramref name="text"/> with one button per command of <paramref name="defaultButton"/> and gives the
        /// command whose button was pressed (closing the window gives the cancel button). With
        /// <paramref name="allCasesCustomizable"/> false the message is shown every time; the window remembers no answer.
        /// </summary>
        public static IDialogCommandViewModel ShowCustomMessage(this IMessageWindowService messageWindowService, string text, string caption,
            IEnumerable<IDialogCommandViewModel> defaultButton, MessageBoxIcon icon, bool allCasesCustomizable)
        {
            return messageWindowService.ShowCustomMessage(text, caption, defaultButton, icon);
        }
    
        /// <summary>
        /// Shows the message as <see cref="IMessageWindowService.ShowMessage(string, string, MessageBoxButton, MessageBoxIcon, bool)" />;
        /// <paramref name="lightThemeOnly"/> asks for the light theme's look, which the message windows here always have.
        /// </summary>
        public static DialogResult ShowMessage(this IMessageWindowService messageWindowService, string message, string caption,
            MessageBoxButton buttons, MessageBoxIcon icon, bool lightThemeOnly)
        {
            return messageWindowService.ShowMessage(message, caption, buttons, icon);
        }

        /// <summary>
        /// Shows the message without a caption as the form with <paramref name="autoHideKey"/> does, in the form the shipping
        /// window calls it (the buttons, icon and hiding named).
        /// </summary>
        public static DialogResult ShowMessage(this IMessageWindowService messageWindowService, string message, MessageBoxButton buttons, MessageBoxIcon icon,
            DialogResult defaultResult, MessageBoxAutoHideMode autoHideMode, CYLATRO.Data.Contracts.Keys.MessageBoxAutoHideKey autoHideKey)
        {
            return messageWindowService.ShowMessage(message, null, buttons, icon, defaultResult, autoHideMode, autoHideKey);
        }

        /// <summary>
        /// Waits for <paramref name="task"/> under a progress window titled <paramref name="progressDisplayText"/> (with
        /// <paramref name="message"/> beneath, where given), which cannot cancel it.
        /// </summary>
        public static bool HandleTask(this IMessageWindowService messageWindowService, Task task, string progressDisplayText, string message = null)
        {
            return messageWindowService.HandleTask(task, progressDisplayText, message, false, null);
        }

        /// <summary>
        /// Runs <paramref name="task"/> under the waiting window with <paramref name="caption"/> and <paramref name="message"/>,
        /// showing <paramref name="progress"/> where <paramref name="displayProgressBar"/>; with a
        /// <paramref name="cancellationTokenSource"/> the window's button cancels it (as the overload taking a task),
        /// without one an exception of the action is thrown to the caller (as the overload taking an action).
        /// </summary>
        public static bool HandleTask(this IMessageWindowService messageWindowService, Action task, string caption, string message, bool displayProgressBar,
            CancellationTokenSource cancellationTokenSource, IProgress progress = null)
        {
            var shownProgress = displayProgressBar ? progress : null;
            return cancellationTokenSource == null
                ? messageWindowService.HandleTask(task, caption, message, false, shownProgress)
                : messageWindowService.HandleTask(new Task(task, cancellationTokenSource.Token), caption, message, true, cancellationTokenSource, shownProgress);
        }
    }
}
