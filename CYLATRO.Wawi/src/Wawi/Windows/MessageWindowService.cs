using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using Forms = System.Windows.Forms;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace CYLATRO.Wawi.Windows
{
    /// <summary>
    /// Shows the messages of the desktop program in WinForms message boxes.
    /// </summary>
    public class MessageWindowService : IMessageWindowService
    {
        public DialogResult ShowMessage(string message, bool throwException)
        {
            return ShowMessage(message, null, MessageBoxButton.OK, MessageBoxIcon.None, throwException);
        }

        public DialogResult ShowMessage(string message, string caption = null, MessageBoxButton button = MessageBoxButton.OK, MessageBoxIcon icon = MessageBoxIcon.None, bool throwException = true)
        {
            try
            {
                return Show(message, caption, button, icon);
            }
            catch (Exception) when (!throwException)
            {
                return DialogResult.None;
            }
        }

        /// <summary>
        /// The WinForms message box offers no option to hide a message, so none is ever hidden and the message is shown.
        /// </summary>
        public DialogResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxIcon icon, DialogResult defaultResult, MessageBoxAutoHideMode autoHideMode, MessageBoxAutoHideKey autoHideKey, bool throwException)
        {
            return ShowMessage(message, caption, button, icon, throwException);
        }

        private static DialogResult Show(string message, string caption, MessageBoxButton button, MessageBoxIcon icon)
        {
            var buttons = button == MessageBoxButton.YesNo ? Forms.MessageBoxButtons.YesNo
                : button == MessageBoxButton.YesNoCancel ? Forms.MessageBoxButtons.YesNoCancel
                : button == MessageBoxButton.ContinueAbort ? Forms.MessageBoxButtons.OKCancel
                : Forms.MessageBoxButtons.OK;
            var formsIcon = icon == MessageBoxIcon.Error ? Forms.MessageBoxIcon.Error
                : icon == MessageBoxIcon.Hand ? Forms.MessageBoxIcon.Hand
                : icon == MessageBoxIcon.Exclamation ? Forms.MessageBoxIcon.Exclamation
                : icon == MessageBoxIcon.Warning ? Forms.MessageBoxIcon.Warning
                : icon == MessageBoxIcon.Information ? Forms.MessageBoxIcon.Information
                : icon == MessageBoxIcon.Question ? Forms.MessageBoxIcon.Question
                : Forms.MessageBoxIcon.None;

            switch (Forms.MessageBox.Show(message, caption ?? string.Empty, buttons, formsIcon))
            {
                case Forms.DialogResult.OK:
                    return DialogResult.OK;
                case Forms.DialogResult.Cancel:
                    // Continue/Abort is shown as OK/Cancel.
                    return button == MessageBoxButton.ContinueAbort ? DialogResult.Abort : DialogResult.Cancel;
                case Forms.DialogResult.Yes:
                    return DialogResult.Yes;
                case Forms.DialogResult.No:
                    return DialogResult.No;
                default:
                    return DialogResult.None;
            }
        }

        public void ShowError(Exception exception)
        {
            ShowMessage(exception.Message, exception.GetType().Name, MessageBoxButton.OK, MessageBoxIcon.Error);
        }
    }
}
