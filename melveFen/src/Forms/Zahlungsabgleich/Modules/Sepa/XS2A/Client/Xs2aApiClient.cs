/*
 * Logs in to a bank account through a scraper session, downloads account statements and sends SEPA
 * payments. The base class creates the session in Login, and GetPayments, SendPayment and Contact
 * all read that session, so Login must succeed first. Both Login and SendPayment retry while the
 * scraper asks for more input, and they hand each prompt to the two abstract hooks. The sealed
 * subclass is for use without a user: both of its hooks throw, so any prompt ends the login.
 * Dispose logs the session out.
 */
using System;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Framework.Core.Tools.Logging;
using Galvira.Scraper;
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.Client;

/// <summary>
/// Both hooks throw InteractionRequiredException, so a login or payment that needs any user input
/// fails at the first prompt instead of looping.
/// </summary>
internal sealed class Xs2aApiClient : Xs2aApiClientBase
{
    public Xs2aApiClient(Xs2aAccount account) : base(account)
    {
    }

    protected override void HandleQueryResponses(ScraperResult loginResult, Xs2aLoginCredentials credentials, IZahlungsabgleichLogger logger)
    {
        throw new InteractionRequiredException(ZahlungResources.Xs2aClient_LoginSession_Eingabe_einer_QueryResponse_erforderlich_);
    }

    protected override void HandleChallengeResponses(ScraperResult loginResult, Xs2aLoginCredentials credentials, IZahlungsabgleichLogger logger)
    {
        throw new InteractionRequiredException(ZahlungResources.Xs2aClient_LoginSession_Eingabe_einer_QueryResponse_erforderlich_);
    }
}

internal abstract class Xs2aApiClientBase : IDisposable
{
    /// <summary>
    /// Null until Login runs. Each Login replaces it with a new session.
    /// </summary>
    protected IScraperSession Session;
    private readonly Xs2aAccount _account;
    /// <summary>
    /// Kept from the last Login so SendPayment can answer prompts and continue with the same
    /// credential object.
    /// </summary>
    private Xs2aLoginCredentials _credentials;

    protected Xs2aApiClientBase(Xs2aAccount account)
    {
        _account = account;
    }

    /// <summary>
    /// Set to true once a challenge response was needed during login. Nothing in this class resets
    /// it to false.
    /// </summary>
    public bool NeededInteraction { get; private set; }

    /// <summary>
    /// Reads Session directly, so it is only usable after Login has created a session.
    /// </summary>
    public IScraperContact Contact => Session.Contact;

    public virtual void Login(Xs2aLoginCredentials credentials, IZahlungsabgleichLogger logger)
    {
        _credentials = credentials;

        var contact = ScraperService.CreateContact(_account.JsonObject);
        if (contact == null)
        {
            logger.Error(ZahlungResources.Xs2aClient_LoginSession_Es_wurde_kein_Scraper_für_den_angegebenen_Account_gefunden__Bitte_prüfen_Sie_in_den_XS2A_Kontoeinstellungen_die_angegebene_IBAN_und_BIC_auf_Korrektheit_);
            throw new Xs2aException(ZahlungResources.Xs2aClient_LoginSession_Es_wurde_kein_Scraper_für_den_angegebenen_Account_gefunden__Bitte_prüfen_Sie_in_den_XS2A_Kontoeinstellungen_die_angegebene_IBAN_und_BIC_auf_Korrektheit_);
        }

        // Logs out a session left from an earlier Login before a new one replaces it.
        Session?.Logout();
        Session = contact.CreateSession();
        var loginResult = Session.Login(credentials.JsonObject);
        // Runs until the scraper reports success. Each hook adds the user's input to credentials
        // before the next call sends them.
        while (!loginResult.IsSuccess)
        {
            switch (loginResult.Code)
            {
                case ScraperResultCode.QueryResponseRequired:
                    HandleQueryResponses(loginResult, credentials, logger);
                    // A query response restarts the whole login with the extended credentials,
                    // while a challenge response below continues the current login.
                    loginResult = Session.Login(credentials.JsonObject);
                    break;
                case ScraperResultCode.ChallengeResponseRequired:
                    HandleChallengeResponses(loginResult, credentials, logger);
                    NeededInteraction = true;
                    loginResult = Session.ContinueLogin(credentials.JsonObject);
                    break;
                case ScraperResultCode.AuthenticationFailed:
                    throw new InvalidCredentialsException("Ungültige Zugangsdaten", loginResult.DisplayText);
                default:
                    throw new InvalidCredentialsException("Fehler beim Login im Konto: " + loginResult.Code, loginResult.DisplayText);
            }
        }
    }

    public SepaDocument GetPayments(DateTime start, IZahlungsabgleichLogger logger)
    {
        if (!Session.Contact.Capabilities.HasFlag(ScraperCapabilities.DocumentDownload))
        {
            throw new Xs2aException(ZahlungResources.Xs2aClient_GetPayments_Der_verwendete_ScraperContact_unterstützt_keine_Kontoauszüge_);
        }

        // The cast assumes the session also implements the account-information interface. A
        // missing document counts as a failure even when the result reports success.
        var res = ((IScraperSessionAccountInformation)Session).DownloadStatement(out SepaDocument document, _account.JsonObject, start);
        if (!res.IsSuccess || document == null)
        {
            logger.Debug(string.Format(ZahlungResources.Xs2aClient_GetPayments_ScraperResult___0___1_, (int)res.Code, res.Code));
            logger.Debug(string.Format(ZahlungResources.Xs2aClient_GetPayments_ScraperName____0___ProductName____1__, Session.Contact.ScraperName, Session.Contact.ProductName));
            if (!string.IsNullOrWhiteSpace(res.DiagnosticTrace))
            {
                logger.Debug(res.DiagnosticTrace);
            }

            throw new Xs2aException(ZahlungResources.Xs2aClient_GetPayments_Es_konnten_keine_Kontoauszüge_im_Camt_Format_geladen_werden_);
        }

        return document;
    }

    public void SendPayment(SepaDocument document, IZahlungsabgleichLogger logger)
    {
        var sessionPayment = (IScraperSessionPayments)Session;
        var res = sessionPayment.InitiatePayment(document);
        // Follows the same loop as Login, but it re-initiates the payment after a query and
        // continues it after a challenge. It uses the credentials saved by the last Login.
        while (!res.IsSuccess)
        {
            switch (res.Code)
            {
                case ScraperResultCode.QueryResponseRequired:
                    HandleQueryResponses(res, _credentials, logger);
                    res = sessionPayment.InitiatePayment(document);
                    break;
                case ScraperResultCode.ChallengeResponseRequired:
                    HandleChallengeResponses(res, _credentials, logger);
                    res = sessionPayment.ContinuePayment(_credentials.JsonObject);
                    break;
                case ScraperResultCode.AuthenticationFailed:
                    throw new InvalidCredentialsException("Ungültige Zugangsdaten", res.DisplayText);
                default:
                    throw new InvalidCredentialsException("Fehler beim Login im Konto: " + res.Code, res.DisplayText);
            }
        }
    }

    protected abstract void HandleQueryResponses(ScraperResult loginResult, Xs2aLoginCredentials credentials, IZahlungsabgleichLogger logger);

    protected abstract void HandleChallengeResponses(ScraperResult loginResult, Xs2aLoginCredentials credentials, IZahlungsabgleichLogger logger);

    public void Dispose()
    {
        Session?.Logout();
    }
}
