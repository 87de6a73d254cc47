using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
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

        /// <summary>
        /// Shows the message as <see cref="ShowMessage(string, string, MessageBoxButton, MessageBoxIcon, bool)" />; a message
        /// the user has hidden under <paramref name="autoHideKey" /> is not shown again and gives <paramref name="defaultResult" />.
        /// </summary>
        DialogResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxIcon icon, DialogResult defaultResult, MessageBoxAutoHideMode autoHideMode, MessageBoxAutoHideKey autoHideKey, bool throwException);

        void ShowError(Exception exception);

        /// <summary>
        /// Shows the message with one button per command and gives the command whose button was pressed; closing the
        /// window gives the cancel command among them (null when there is none).
        /// </summary>
        IDialogCommandViewModel ShowCustomMessage(string message, string caption, IEnumerable<IDialogCommandViewModel> commands, MessageBoxIcon icon = MessageBoxIcon.None);
    }
}
