using System;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace CYLATRO.Wawi.Contracts.Windows
{
    /// <summary>
    /// Shows messages to the user and waits for the answer.
    /// </summary>
    public interface IMessageWindowService
    {
        DialogResult ShowMessage(string message, string caption, MessageBoxButton button = MessageBoxButton.OK, MessageBoxIcon icon = MessageBoxIcon.None);

        void ShowError(Exception exception);
    }
}
