/*
 * Opens a URL in the default browser; if that throws, the error is shown to the user in an error
 * message window resolved from the DI container instead of reaching the caller.
 */
namespace melveFen.Classes.Tools;

using System;
using System.Text;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

/// <summary>
/// Liefert allgemeine Tools fürs URL Handling.
/// </summary>
internal static class UrlTools
{
    /// <summary>
    /// Öffnet die übrgeben URL im Standardbrowser.
    /// </summary>
    /// <param name="url">URL.</param>
    /// <param name="errorMessage">Fehlernache zusätzlich.</param>
    internal static void OpenUrlSafe(string url, string errorMessage = "")
    {
        try
        {
            url.TryOpenUriWithDefaultBrowser();
        }
        catch (Exception exception)
        {
            // The message carries the exception text and the URL that failed.
            var errorMessageBuilder = new StringBuilder(
                $"Fehlerhafte URL! \r\n\r\nMeldung: {exception.Message}\r\n\r\nURL: {url}");
            // With the default empty errorMessage, the extra information section is left out.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                errorMessageBuilder.Append($"\r\n\r\nSonstige Infomationen: {errorMessage}");
            }

            // The window service is resolved only when an error occurs, so the container must be
            // set up by then.
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                errorMessageBuilder.ToString(),
                buttons: MessageBoxButton.Ok,
                icon: MessageBoxIcon.Error,
                showBold: false);
        }
    }
}
