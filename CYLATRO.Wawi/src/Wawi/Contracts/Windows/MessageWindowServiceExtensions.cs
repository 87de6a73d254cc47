using System.Collections.Generic;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace CYLATRO.Wawi.Contracts.Windows
{
    /// <summary>
    /// The message with buttons of one's own in the form that the start-up hooks call it.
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
    }
}
