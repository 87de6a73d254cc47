/*
 * Logs in to one bank account through a scraper service and downloads its statements in camt
 * format, then turns them into payment records. GetPayments and TestLogin both go through
 * LoginSession. LoginSession builds a contact from the account JSON and logs in with the
 * credentials JSON. It then loops over query prompts and challenge (TAN) prompts, asking the user
 * on the UI thread when the context allows it. The three JSON objects are built lazily from the
 * Bankkontakt and cached per instance, and after a successful login the additional login data is
 * written back to the Bankkontakt. The session that LoginSession returns is logged out by its
 * caller in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login.ChallengeResponse;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login.QueryResponse;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using privaNix;
using prireTec.BusinessLayer.Zahlungsabgleich;
using lormeDor;
using lanvaFen.Logging;
using Galvira.Json;
using Galvira.Scraper;
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login;

internal class Xs2aClient
{
    private readonly string   _password;
    /// <summary>
    /// Caches behind the JsonAccount, JsonCredentials and JsonAdditionalLoginData properties; each
    /// stays null until the property is first read.
    /// </summary>
    private          JsonObject _jsonAccount;
    private          JsonObject _jsonCredentials;
    private          JsonObject _jsonAdditionalLoginData;
    private readonly ZahlungsabgleichKontoEinstellungen _kontoEinstellungen;
    private readonly Xs2aBankkontakt                    _bankkontakt;

    /// <summary>
    /// Contact and settings must be non-null. The password may be null or blank, in which case
    /// LoginSession logs an error and returns null without contacting the bank.
    /// </summary>
    public Xs2aClient(Xs2aBankkontakt bankkontakt, ZahlungsabgleichKontoEinstellungen kontoEinstellungen, string password)
    {
        _bankkontakt     = bankkontakt ?? throw new ArgumentNullException(nameof(bankkontakt));
        _kontoEinstellungen = kontoEinstellungen ?? throw new ArgumentNullException(nameof(kontoEinstellungen));
        _password = password;
    }

    /// <summary>
    /// Returns an empty list when login fails, when the contact cannot deliver statements, or when
    /// the download fails. Exceptions from LoginSession, such as InteractionRequiredException,
    /// reach the caller. Only start is passed to the download; DateTime.Now appears only in the
    /// progress message.
    /// </summary>
    public IList<IZahlungsabgleichUmsatz> GetPayments(DateTime start, IZahlungsabgleichKonto konto, IZahlungsabgleichContext context, ILogger logger)
    {
        IScraperSession lSession = null;

        // Declared outside the try so that it can still be read after the session has been logged
        // out.
        SepaDocument data;
        try
        {
            lSession = LoginSession(context, logger);
            if (lSession == null)
            {
                logger.Warning(ZahlungResources.Xs2aClient_GetPayments_Der_Login_über_XS2A_ist_fehlgeschlagen_);
                return Array.Empty<IZahlungsabgleichUmsatz>();
            }

            // Capabilities is a flag set; the Statements flag is checked before the session is
            // cast for the statement download.
            if (!lSession.Contact.Capabilities.HasFlag(ScraperCapabilities.Statements))
            {
                logger.Error(ZahlungResources.Xs2aClient_GetPayments_Der_verwendete_ScraperContact_unterstützt_keine_Kontoauszüge_);
                logger.Debug(string.Format(ZahlungResources.Xs2aClient_GetPayments_ScraperName____0___ProductName____1__, lSession.Contact.ScraperName, lSession.Contact.ProductName));
                return Array.Empty<IZahlungsabgleichUmsatz>();
            }

            logger.ProgressLog(string.Format(ZahlungResources.Xs2aClient_GetPayments_Download_der_Umsätze_gestartet___0__bis__1_, start, DateTime.Now), 25);

            // The session is cast directly, so a session type that does not implement
            // IScraperSessionAccountInformation throws InvalidCastException here; the finally
            // block still logs out.
            var result = ((IScraperSessionAccountInformation)lSession).DownloadStatement(out data, JsonAccount, start);
            logger.ProgressLog(ZahlungResources.Xs2aClient_GetPayments_Download_der_Umsätze_abgeschlossen, 50);

            // A successful result code with null data is treated as a failure as well.
            if (!result.IsSuccess || data == null)
            {
                logger.Error(ZahlungResources.Xs2aClient_GetPayments_Es_konnten_keine_Kontoauszüge_im_Camt_Format_geladen_werden_);
                logger.Debug(string.Format(ZahlungResources.Xs2aClient_GetPayments_ScraperResult___0___1_, (int)result.Code, result.Code));
                logger.Debug(string.Format(ZahlungResources.Xs2aClient_GetPayments_ScraperName____0___ProductName____1__, lSession.Contact.ScraperName, lSession.Contact.ProductName));
                if (!string.IsNullOrWhiteSpace(result.DiagnosticTrace))
                {
                    logger.Debug(result.DiagnosticTrace);
                }

                return Array.Empty<IZahlungsabgleichUmsatz>();
            }
        }
        finally
        {
            // Runs on every exit from the try, including the early returns and exceptions.
            // lSession stays null if LoginSession threw or returned null.
            lSession?.Logout();
        }

        logger.ProgressLog(ZahlungResources.Xs2aClient_GetPayments_Import_der_Datensätze_gestartet, 60);

        // The conversion runs after logout, so it works only on the downloaded document and no
        // longer needs the session.
        var umsaetze = SepaTools.GetUmsätzeFromCamt(logger, konto, data);
        logger.ProgressLog(ZahlungResources.Xs2aClient_GetPayments_Import_der_Datensätze_abgeschlossen, 100);

        return umsaetze;
    }

    /// <summary>
    /// Runs LoginSession inside a task dialog, logs out at once, and tells the user the outcome.
    /// Returns true only when a session was obtained.
    /// </summary>
    public bool TestLogin(IWin32Window parentForm)
    {
        var loginOk = false;
        try
        {
            var context = new ZahlungsabgleichContext(true, parentForm);

            using var loginLogger = LoggerFactory.CreateZahlungsanbieter();
            var       logger      = loginLogger.CreateProxy(typeof(Xs2aClient));
            // loginOk is set inside the delegate and read after HandleTask returns. Exceptions
            // from LoginSession are caught and logged inside the delegate, so they leave loginOk
            // false and do not reach the catch blocks below.
            cylatroTaskDialog.HandleTask(() =>
            {
                IScraperSession lSession = null;
                try
                {
                    lSession = LoginSession(context, logger);
                    loginOk  = lSession != null;
                }
                catch (Exception lEx)
                {
                    logger.Error(ZahlungResources.Xs2aClient_TestLogin_Der_Login_über_XS2A_ist_fehlgeschlagen_, lEx);
                }
                finally
                {
                    lSession?.Logout();
                }
            }, ZahlungResources.Xs2aClient_TestLogin_XS2A_Login, ZahlungResources.Xs2aClient_TestLogin_Bitte_haben_Sie_einen_Augenblick_Geduld__während_die_XS2A_Verbindung_hergestellt_wird___, progress: loginLogger.Progress);
        }
        catch (AggregateException aggexc)
        {
            // AggregateException is caught before Exception so that all of its inner errors are
            // shown together.
            cylatroErrorHandler.ShowMultiple(aggexc, "Login-Fehler");
            return false;
        }
        catch (Exception exc)
        {
            cylatroErrorHandler.Show(exc);
            return false;
        }
        // A failed login has already been logged by LoginSession or by the delegate's catch, so no
        // further message is shown here.
        if (!loginOk)
        {
            return false;
        }

        // Reached only when the dialog returns without throwing and LoginSession returned a
        // session.
        cylatroMessageBox.Show(ZahlungResources.Xs2aClient_TestLogin_Der_Login_über_XS2A_war_erfolgreich_, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        return true;
    }

    /// <summary>
    /// Returns a logged-in session, or null when the password is blank, no scraper matches the
    /// account, the user cancels a challenge, or the bank rejects the login. Throws
    /// InteractionRequiredException when input is needed but the context cannot use the UI, or when
    /// the bank reports an invalid password.
    /// </summary>
    private IScraperSession LoginSession(IZahlungsabgleichContext context, ILogger logger)
    {
        if (string.IsNullOrWhiteSpace(_password))
        {
            logger.Error(ZahlungResources.Xs2aClient_LoginSession_Es_wurde_kein_Passwort_angegeben_);
            return null;
        }

        // A null contact means no scraper was found for the account described by JsonAccount.
        var lContact = ScraperService.CreateContact(JsonAccount);
        if (lContact == null)
        {
            logger.Error(ZahlungResources.Xs2aClient_LoginSession_Es_wurde_kein_Scraper_für_den_angegebenen_Account_gefunden__Bitte_prüfen_Sie_in_den_XS2A_Kontoeinstellungen_die_angegebene_IBAN_und_BIC_auf_Korrektheit_);
            return null;
        }

        var lSession = lContact.CreateSession();
        var res  = lSession.Login(JsonCredentials);
        // Each query answer is added to the credentials and Login is called again from the start;
        // there is no limit on the number of rounds.
        while (res.Code == ScraperResultCode.QueryResponse)
        {
            if (!context.CanUseUi)
            {
                throw new InteractionRequiredException(ZahlungResources.Xs2aClient_LoginSession_Eingabe_einer_QueryResponse_erforderlich_);
            }

            // Copy of res for the lambda, so the UI call sees this round's result even though res
            // is reassigned below.
            var   lLoginResultClosure = res;
            // Runs the prompt on the UI thread and uses its return value. A null answer leaves the
            // loop, and the IsSuccess check below then decides on the last Login result.
            var userResponse = context.SendToUiThread(() => QueryResponseController.GetUserResponse(lLoginResultClosure));
            if (userResponse == null)
            {
                break;
            }

            // The answer goes into both objects because JsonCredentials is a separate parsed copy.
            // The credentials are sent now, and the additional data is saved after success so that
            // the next login starts with it. For example, a query field X answered with Y ends up
            // as X: Y in both objects.
            JsonAdditionalLoginData.SetIfNotEmpty(res.QueryFieldName, userResponse);
            JsonCredentials.SetIfNotEmpty(res.QueryFieldName,   userResponse);
            res = lSession.Login(JsonCredentials);
        }

        // Challenge rounds continue the same login with ContinueLogin instead of starting over as
        // the query loop does.
        while (res.Code == ScraperResultCode.ChallengeResponse)
        {
            logger.Debug(string.Format(ZahlungResources.Xs2aClient_LoginSession_ChallengeResponse_erforderlich__Typ___0_, res.ChallengeType));

            if (!context.CanUseUi)
            {
                throw new InteractionRequiredException(ZahlungResources.Xs2aClient_LoginSession_Eingabe_einer_ChallengeResponse_erforderlich_);
            }

            var   lLoginResultClosure = res;
            var userResponseResult = context.SendToUiThread(() => ChallengeResponseController.Run(lLoginResultClosure));
            // Checked before Abort, so automatic matching is also locked when the user cancels. It
            // is only set and logged when it is not already locked.
            if (userResponseResult.NoTan && !KontoEinstellungen.AutomatischerAbgleichGesperrt)
            {
                KontoEinstellungen.AutomatischerAbgleichGesperrt = true;
                logger.Warning(ZahlungResources.Xs2aClient_LoginSession_Der_automatische_Abgleich_wurde_für_dieses_Konto_deaktiviert__da_die_Bank_eine_PushTAN_Authentifizierung_über_ein_externes_Gerät_erforderte_);
            }

            if (userResponseResult.Abort)
            {
                logger.UserCancellation(ZahlungResources.Xs2aClient_LoginSession_Die_Eingabe_einer_ChallengeResponse_wurde_vom_Benutzer_abgebrochen_);
                return null;
            }
            // The TAN is always sent under the fixed key TanResult, whatever the challenge type.
            JsonCredentials.SetIfNotEmpty("TanResult", userResponseResult.UserInput);

            res = lSession.ContinueLogin(JsonCredentials);
        }


        // Also reached after a cancelled query, with that query's result still in res.
        if (!res.IsSuccess)
        {
            logger.Debug(string.Format(ZahlungResources.Xs2aClient_LoginSession_ScraperResult___0___1_, (int)res.Code, res.Code));
            logger.Debug(string.Format(ZahlungResources.Xs2aClient_LoginSession_ScraperName____0___ProductName____1__, lSession.Contact.ScraperName, lSession.Contact.ProductName));
            if (!string.IsNullOrWhiteSpace(res.DiagnosticTrace))
            {
                logger.Debug(res.DiagnosticTrace);
            }

            logger.Error(string.Format(ZahlungResources.Xs2aClient_LoginSession_XS2A_Login_fehlgeschlagen__Meldung_der_Bank____0__, res.DisplayText));
            // An invalid password is thrown rather than returned as null, so GetPayments passes it
            // up instead of returning an empty list.
            if (res.Code == ScraperResultCode.InvalidPassword)
            {
                throw new InteractionRequiredException(ZahlungResources.Xs2aClient_LoginSession_Das_Passwort_in_den_XS2A_Kontoeinstellungen_ist_ungültig_);
            }

            return null;
        }

        // Saved only after a successful login, so query answers from a failed login are not stored
        // in the contact.
        Bankkontakt.AdditionalLoginDataJson = JsonAdditionalLoginData.ToString();
        return lSession;
    }

    public ZahlungsabgleichKontoEinstellungen KontoEinstellungen => _kontoEinstellungen;
    public Xs2aBankkontakt                    Bankkontakt     => _bankkontakt;

    /// <summary>
    /// Built once from Bankkontakt. Credit cards use protocol CreditCard and the card number, and
    /// every other account type uses HBCI with IBAN and BIC; the currency is set in both cases.
    /// </summary>
    private JsonObject JsonAccount
    {
        get
        {
            if (_jsonAccount != null)
            {
                return _jsonAccount;
            }

            _jsonAccount = new JsonObject();
            _jsonAccount.SetIfNotEmpty("Protocol", Bankkontakt.AccountType == Xs2aKontotyp.Kreditkarte ? "CreditCard" : "HBCI");
            _jsonAccount.SetIfNotEmpty("Currency", Bankkontakt.AccountCurrency);
            if (Bankkontakt.AccountType == Xs2aKontotyp.Kreditkarte)
            {
                _jsonAccount.SetIfNotEmpty("CreditCardNumber", Bankkontakt.AccountCreditCardNumber);
            }
            else
            {
                _jsonAccount.SetIfNotEmpty("Iban", Bankkontakt.AccountIban);
                _jsonAccount.SetIfNotEmpty("Bic",  Bankkontakt.AccountBic);
            }

            return _jsonAccount;
        }

        set => _jsonAccount = value;
    }

    /// <summary>
    /// Starts as a copy of the additional login data, parsed from its text so that later changes to
    /// one object do not show in the other. User and password are then added on top.
    /// </summary>
    private JsonObject JsonCredentials
    {
        get
        {
            if (_jsonCredentials != null)
            {
                return _jsonCredentials;
            }

            _jsonCredentials = JsonObject.Parse(JsonAdditionalLoginData.ToString());
            _jsonCredentials.SetIfNotEmpty("User",     Bankkontakt.UserId);
            _jsonCredentials.SetIfNotEmpty("Password", _password);
            return _jsonCredentials;
        }

        set => _jsonCredentials = value;
    }

    private JsonObject JsonAdditionalLoginData
    {
        // Parsed from the stored text on first read; null, empty or whitespace text gives an empty
        // object.
        get => _jsonAdditionalLoginData ?? (_jsonAdditionalLoginData = string.IsNullOrWhiteSpace(Bankkontakt.AdditionalLoginDataJson)
                   ? new JsonObject()
                   : JsonObject.Parse(Bankkontakt.AdditionalLoginDataJson));
        set => _jsonAdditionalLoginData = value;
    }
}
