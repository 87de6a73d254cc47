/*
 * Runs the XS2A workflows on top of the API clients: downloading and parsing transactions,
 * synchronizing settings, and sending payments. GetController is the shared entry point. It picks
 * an interactive or silent client depending on whether the UI can be used. It builds credentials
 * from the saved settings and the credential manager, and logs in. It writes the outcome back into
 * the settings and hands the caller a logged-in client to dispose. Each public method wraps that
 * client in a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Framework.Core.Tools.Logging;
using Galvira.Scraper;
using Galvira.Sepa;
using CYLATRO.Shared.Extensions;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.Client;

internal sealed class Xs2aClient
{
    private readonly Xs2aAccountSettings _settings;
    private readonly SepaDocumentParser _parser;
    private readonly SepaDocumentBuilder _sepaDocumentBuilder;
    private Xs2aAccount _account;

    public Xs2aClient(Xs2aAccountSettings settings, SepaDocumentParser parser, SepaDocumentBuilder sepaDocumentBuilder)
    {
        _settings = settings;
        _parser = parser;
        _sepaDocumentBuilder = sepaDocumentBuilder;
    }

    /// <summary>
    /// Built once from the settings and then cached. Later changes to account type, IBAN, BIC, card
    /// number or currency are not picked up by this instance.
    /// </summary>
    private Xs2aAccount Account => _account ??= _settings.AccountType == Xs2aKontotyp.Girokonto
        ? Xs2aAccount.ForFinTs(_settings.IBAN, _settings.BIC, _settings.Currency)
        : Xs2aAccount.ForCreditCard(_settings.CreditCardNumber, _settings.Currency);

    public IList<SepaTransaction> GetPayments(DateTime start, IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichLogger logger)
    {
        using (var client = GetController(credentials, context, logger))
        {
            // The range shown runs from the requested start to the current local time. The second
            // argument is the progress percentage, going 25, 50, 60, 100 through the download and
            // import.
            logger.ProgressLog(string.Format(ZahlungResources.Xs2aClient_GetPayments_Download_der_Umsätze_gestartet___0__bis__1_, start, DateTime.Now), 25);
            var document = client.GetPayments(start, logger);
            logger.ProgressLog(ZahlungResources.Xs2aClient_GetPayments_Download_der_Umsätze_abgeschlossen, 50);

            logger.ProgressLog(ZahlungResources.Xs2aClient_GetPayments_Import_der_Datensätze_gestartet, 60);
            var transactions = _parser.ParseTransactions(document, logger).ToList();
            logger.ProgressLog(ZahlungResources.Xs2aClient_GetPayments_Import_der_Datensätze_abgeschlossen, 100);

            return transactions;
        }
    }

    private Xs2aApiClientBase GetController(IZahlungsabgleichCredentialManager credentialManager, IZahlungsabgleichContext context, IZahlungsabgleichLogger logger)
    {
        Xs2aApiClientBase client = context.CanUseUi
            ? new Xs2aApiClientInteractive(Account, context, credentialManager)
            : new Xs2aApiClient(Account);

        // Reset first, so any failure below leaves the account marked as not synchronized. It is
        // set to true only at the end.
        _settings.IsSynchronized = false;
        // The saved extra login data, such as earlier query answers, is the starting point. The
        // user ID and password are added on top.
        var credentials = new Xs2aLoginCredentials(_settings.AdditionalLoginData)
        {
            UserId = _settings.UserId
        };

        if (credentialManager.TryGet(out var passwordSecret))
        {
            var usernameSecret = Xs2aCredentials.Deserialize(passwordSecret);
            credentials.Password = usernameSecret?.Password;
        }

        try
        {
            client.Login(credentials, logger);
            // The saved data comes from GetAdditionalCredentials, so the password, user ID and
            // challenge response are nulled before they reach the settings.
            _settings.AdditionalLoginData = credentials.GetAdditionalCredentials();
            _settings.NeedsInteraction = client.NeededInteraction;
        }
        catch (InvalidCredentialsException)
        {
            // Invalid credentials also drop the stored secret, so the next run does not reuse it.
            // Every failure disposes the client, because the caller never receives it.
            credentialManager.Invalidate();
            client.Dispose();
            throw;
        }
        catch
        {
            client.Dispose();
            throw;
        }

        // Accounts without statement download are rejected even for Synchronize and SendPayments.
        if (!client.Contact.Capabilities.HasFlag(ScraperCapabilities.DocumentDownload))
        {
            logger.Error(ZahlungResources.Xs2aClient_GetPayments_Der_verwendete_ScraperContact_unterstützt_keine_Kontoauszüge_);
            logger.Debug(string.Format(ZahlungResources.Xs2aClient_GetPayments_ScraperName____0___ProductName____1__, client.Contact.ScraperName, client.Contact.ProductName));
            client.Dispose();
            throw new Xs2aException(ZahlungResources.Xs2aClient_GetPayments_Der_verwendete_ScraperContact_unterstützt_keine_Kontoauszüge_);
        }

        // Records whether payments are supported, which SendPayments checks before it logs in.
        _settings.CanHandlePayments = client.Contact.Capabilities.HasFlag(ScraperCapabilities.SepaPayments);
        _settings.IsSynchronized = true;
        return client;
    }

    public void Synchronize(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichLogger logger)
    {
        // Only logs in and refreshes the settings, then logs out at once.
        using (GetController(credentials, context, logger))
        {
        }
    }

    public void SendPayments(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IList<IZahlungsabgleichZahlungsausgangRequest> payments, string accountHolder, IZahlungsabgleichLogger logger)
    {
        // Checks the flag saved by an earlier synchronization before logging in. The live
        // capability is checked again after login.
        if (!_settings.CanHandlePayments)
        {
            throw new Xs2aException("Das Konto unterstützt keine Zahlungsausgänge");
        }

        using (var client = GetController(credentials, context, logger))
        {
            if (!client.Contact.Capabilities.HasFlag(ScraperCapabilities.SepaPayments))
            {
                throw new Xs2aException("Das Konto unterstützt keine Zahlungsausgänge");
            }

            logger.ProgressLog("Zahlungsausgänge erzeugen", 0);
            if (string.IsNullOrWhiteSpace(accountHolder))
            {
                // A blank account holder is replaced with "unknown" before the debtor is built.
                accountHolder = "unknown";
            }

            var document = _sepaDocumentBuilder.CreatePain(new SepaDebitor(accountHolder, _settings.IBAN, _settings.BIC), payments, false);
            logger.ProgressLog("Zahlungsausgänge erzeugt", 25);

            logger.ProgressLog("Zahlungausgänge senden", 25);
            client.SendPayment(document, logger);
            logger.ProgressLog("Zahlungsausgänge erfolgreich gesendet.", 100);
        }
    }
}
