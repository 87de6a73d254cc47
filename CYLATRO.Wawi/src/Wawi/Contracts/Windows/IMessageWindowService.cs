using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Shared;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace CYLATRO.Wawi.Contracts.Windows
{
    /// <summary>
    /// Shows messages to the user and waits for the answer.
    /// </summary>
    public interface IMessageWindowService
    {
        /// <summary>
        /// Shows the message; with <paramref name="throwException" /> false, a message that cannot be shown
        /// gives <see cref="DialogResult.None" /> instead of the exception.
        /// </summary>
        DialogResult ShowMessage(string message, string caption = null, MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxIcon icon = MessageBoxIcon.None, bool throwException = true);

        /// <summary>Shows the message with an OK button, as <see cref="ShowMessage(string, string, MessageBoxButton, MessageBoxIcon, bool)" />.</summary>
        DialogResult ShowMessage(string message, bool throwException);

        /// <summary>Shows the message with a caption and an OK button, as <see cref="ShowMessage(string, string, MessageBoxButton, MessageBoxIcon, bool)" />.</summary>
        DialogResult ShowMessage(string message, string caption, bool throwException);

        /// <summary>Shows the message with the buttons and no icon, as <see cref="ShowMessage(string, string, MessageBoxButton, MessageBoxIcon, bool)" />.</summary>
        DialogResult ShowMessage(string message, string caption, MessageBoxButton buttons, bool throwException);

        /// <summary>
        /// Shows the message as <see cref="ShowMessage(string, string, MessageBoxButton, MessageBoxIcon, bool)" />; a message that
        /// cannot be shown gives <paramref name="defaultResult" /> when <paramref name="throwException" /> is false.
        /// </summary>
        DialogResult ShowMessage(string message, string caption, MessageBoxButton buttons, MessageBoxIcon icon, DialogResult defaultResult, bool throwException = true);

        /// <summary>
        /// Shows the message as <see cref="ShowMessage(string, string, MessageBoxButton, MessageBoxIcon, bool)" />; a message
        /// the user has hidden under <paramref name="autoHideKey" /> is not shown again and gives <paramref name="defaultResult" />.
        /// </summary>
        DialogResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxIcon icon, DialogResult defaultResult, MessageBoxAutoHideMode autoHideMode, MessageBoxAutoHideKey autoHideKey, bool throwException = true);

        /// <summary>
        /// Shows the message without a caption as <see cref="ShowMessage(string, string, MessageBoxButton, MessageBoxIcon, bool)" />;
        /// with <paramref name="showBold" /> its text is bold.
        /// </summary>
        DialogResult ShowMessage(string message, MessageBoxButton buttons, MessageBoxIcon icon, bool showBold);

        void ShowError(Exception exception);

        /// <summary>Shows <paramref name="message" /> under <paramref name="caption" /> as an error; where they are empty, the exception's message and type.</summary>
        void ShowError(Exception exception, string caption, string message);

        /// <summary>Tells the user that the action needs the right <paramref name="recht" />, which the user lacks.</summary>
        void ShowMissingAccessAuthorization(BenutzerRecht recht);

        /// <summary>Shows the messages of all exceptions that <paramref name="exception" /> holds in one window.</summary>
        void ShowMultipleErrors(AggregateException exception, string caption = null);

        /// <summary>
        /// Runs <paramref name="task" /> while a waiting window shows <paramref name="caption" />, <paramref name="message" />
        /// and, when given, <paramref name="progress" />; an exception of the task is thrown to the caller. With
        /// <paramref name="keepOpen" /> the window stays open after the task until the user closes it. The action cannot be
        /// cancelled, so <paramref name="showMessagesIfCanceled" /> changes nothing.
        /// </summary>
        bool HandleTask(Action task, string caption = null, string message = null, bool keepOpen = false, IProgress progress = null, bool showMessagesIfCanceled = false);

        /// <summary>
        /// Shows a waiting window with <paramref name="caption" />, <paramref name="message" /> and, when given,
        /// <paramref name="progress" /> until the running <paramref name="task" /> ends (a task not yet started is started); its errors are left to the caller's
        /// continuation of the task. When <paramref name="isCancelable" />, the window's button cancels it through
        /// <paramref name="cancellationTokenSource" />. After a cancellation the window stays open until the user closes it with
        /// <paramref name="showMessagesIfCanceled" />. False when the task failed or was cancelled.
        /// </summary>
        bool HandleTask(Task task, string caption, string message, bool isCancelable, CancellationTokenSource cancellationTokenSource, IProgress progress = null, bool showMessagesIfCanceled = false);

        /// <summary>
        /// Shows the message with one button per command and gives the command whose button was pressed; closing the
        /// window gives the cancel command among them (null when there is none).
        /// </summary>
        IDialogCommandViewModel ShowCustomMessage(string message, string caption, IEnumerable<IDialogCommandViewModel> commands, MessageBoxIcon icon = MessageBoxIcon.None);
    }
}
