/*
 * Carries the text of a mail error and shows it to the user as a warning message box with an OK
 * button, resolved through the DI container.
 */
using System;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxButton = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton;

namespace melveFen.Classes.Ausgabe.Mailen;

internal class MailErrorData
{
    public MailErrorData(string resolution, string title, string originalMessage)
    {
        Resolution = resolution;
        Title = title;
        OriginalMessage = originalMessage;
    }

    public string Resolution { get; private set; }
    public string Title { get; private set; }
    public string OriginalMessage { get; private set; }

    public void ShowErrorDialog()
    {
        var message = Resolution;
        // The original message is appended after a blank line only when it has visible text.
        // Otherwise the resolution is shown alone.
        if (!string.IsNullOrWhiteSpace(OriginalMessage))
        {
            message = message + Environment.NewLine + Environment.NewLine + OriginalMessage;
        }

		DiContainer
			.Instance
			.GetInstance<IMessageWindowService>()
			.ShowMessage(message, Title, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
    }
}
