/*
 * Hooks into a WCF client so that each PayPal SOAP call is written to a desktop text file.
 * BeforeSendRequest logs the request with its credential elements masked, and AfterReceiveReply
 * logs the HTTP response headers and the body. Both of them build a timestamped entry and hand it
 * to WriteToLog, which appends it under one static lock.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.ClientSoapApi;

/// <summary>
/// Client-side <see cref="IClientMessageInspector"/> that logs outgoing SOAP requests and incoming responses to
/// <c>PayPal_SOAP_Log.txt</c> on the user's desktop, with Username/Password/Signature elements in requests redacted.
/// </summary>
internal sealed class PayPalSoapMessageInspector : IClientMessageInspector
{
    /// <summary>
    /// All instances share this one path, which is resolved once when the type is first used.
    /// </summary>
    private static readonly string LogFilePath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
        "PayPal_SOAP_Log.txt");

    /// <summary>
    /// Static, so appends from every inspector and thread in the process are serialized.
    /// </summary>
    private static readonly object LockObject = new();

    [SuppressMessage("Design", "CC0021:Use nameof", Justification = "Prefix/element are named capture groups in the regex.")]
    private static readonly System.Text.RegularExpressions.Regex CredentialSanitizer = new(
        "<(?<prefix>\\w+:)?(?<element>Username|Password|Signature)>(?<value>[^<]+)</",
        System.Text.RegularExpressions.RegexOptions.Compiled,
        TimeSpan.FromSeconds(5));

    public object? BeforeSendRequest(ref Message request, IClientChannel channel)
    {
        var requestMessageString = request.ToString();
        // The replacement ends at "</", the same point where the match ends, so the closing tag
        // that follows is left untouched.
        var sanitized = CredentialSanitizer.Replace(requestMessageString, match =>
            $"<{match.Groups["prefix"].Value}{match.Groups["element"].Value}>***REDACTED***</");
        var logEntry = string.Format(CultureInfo.InvariantCulture, "[{0}] REQUEST to {1}:\r\n{2}\r\n\r\n",
            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
            channel.RemoteAddress?.Uri,
            sanitized);
        WriteToLog(logEntry);
        // No correlation state is needed, so AfterReceiveReply receives null.
        return null;
    }

    public void AfterReceiveReply(ref Message reply, object? correlationState)
    {
        var responseHeadersString = string.Empty;
        // Headers appear only when the reply carries an HTTP response property; otherwise that
        // section of the entry stays empty.
        if (reply.Properties.TryGetValue(HttpResponseMessageProperty.Name, out var httpResponseMessageProperty))
        {
            if (httpResponseMessageProperty is HttpResponseMessageProperty responseProperty)
                responseHeadersString = responseProperty.Headers.ToString();
        }

        var replyBodyString = reply.ToString();

        var logEntry = string.Format(CultureInfo.InvariantCulture, "[{0}] RESPONSE:\r\nHeaders:\r\n{1}\r\nBody:\r\n{2}\r\n\r\n",
            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
            responseHeadersString,
            replyBodyString);

        WriteToLog(logEntry);
    }

    private static void WriteToLog(string entry)
    {
        lock (LockObject)
        {
            File.AppendAllText(LogFilePath, entry);
        }
    }
}
