/*
 * Builds ready-to-use EbicsAdapter instances. Each one wraps an EbicsClient in an
 * EbicsLoggingClient and adds a SEPA extractor and builder. The authenticator is chosen by whether
 * the context allows UI: interactive prompting when it does, stored credentials only when it
 * doesn't.
 */
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using CYLATRO.Framework.Core.Tools.Logging;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Client;

internal sealed class EbicsAdapterFactory
{
    /// <summary>
    /// Shared assembly step: the real client gets the authenticator, and the adapter only sees the
    /// logging wrapper around it.
    /// </summary>
    private static EbicsAdapter Get(IEbicsAuthenticator authenticator, EbicsContact contact, ILogger logger)
    {
        var client = new EbicsClient(contact, authenticator);
        return new EbicsAdapter(new EbicsLoggingClient(client, logger), new SepaDocumentExtractor(logger), new SepaDocumentBuilder());
    }

    /// <summary>
    /// Contexts where CanUseUi is false get the silent authenticator, which never prompts.
    /// </summary>
    public EbicsAdapter Get(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, EbicsContact contact, ILogger logger)
    {
        return context.CanUseUi ? GetInteractive(credentials, context, contact, logger) : GetSilent(credentials, contact, logger);
    }

    private static EbicsAdapter GetInteractive(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, EbicsContact contact, ILogger logger)
        => Get(new InteractiveEbicsAuthenticator(credentials, context), contact, logger);

    private static EbicsAdapter GetSilent(IZahlungsabgleichCredentialManager credentials, EbicsContact contact, ILogger logger)
        => Get(new SilentEbicsAuthenticator(credentials), contact, logger);

    /// <summary>
    /// Builds a context from an optional parent window, with UI allowed only when a window is
    /// given. It uses a diagnostic logger that writes into logTarget and a credential manager
    /// holding the single given credentials string, then goes through the normal selection.
    /// </summary>
    public EbicsAdapter GetDummyInteractive(EbicsContact contact, System.Windows.Forms.IWin32Window? parentForm, string credentials, IList<string> logTarget)
    {
        var ctx = parentForm == null
            ? new ZahlungsabgleichContext(false, null, null)
            : new ZahlungsabgleichContext(true, parentForm, null);

        var logger = LoggerFactory.CreateDiagnosticLogger(logTarget);
        var credManager = new ZahlungsabgleichStaticCredentialManager(credentials);

        return Get(credManager, ctx, contact, logger);
    }
}
