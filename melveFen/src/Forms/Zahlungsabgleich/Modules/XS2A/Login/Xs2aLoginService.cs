/*
 * Signs in to a bank or credit-card account through the scraper library, using contact data from
 * an Xs2aBankkontakt and a password held in memory. JsonAccount and JsonCredentials build fresh
 * JSON objects from the contact on each access, and both public methods start from them. Login
 * runs in the background payment flow: it reports progress, handles at most one challenge step
 * through the UI thread and returns the open session to the caller. TestLogin runs interactively:
 * it keeps asking the user until the provider stops asking, always logs out, and on success writes
 * the remaining credential JSON back to the contact.
 */
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login.ChallengeResponse;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login.QueryResponse;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Models;
using lanvaFen.Logging;
using Galvira.Json;
using Galvira.Scraper;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login
{
    internal class Xs2aLoginService
    {
        private readonly string _password;
        private readonly Xs2aBankkontakt _bankkontakt;

        public Xs2aLoginService(Xs2aBankkontakt bankkontakt, string password)
        {
            _bankkontakt = bankkontakt;
            _password = password;
        }

        /// <summary>
        /// Returns false after logging the reason; jsAcct is always assigned, and scraperSession is
        /// null only when no provider matches. A successful session is not logged out here, because
        /// the caller receives it.
        /// </summary>
        public bool Login(out JsonObject jsAcct, out IScraperContact scraperContact, out IScraperSession scraperSession, IZahlungsabgleichKonto konto, IZahlungsabgleichContext context, ILogger logger)
        {
            // Progress runs 0, 5 and then 10 on success.
            logger.ProgressLog(Resources.Xs2a_LoginProgressCreateSession, 0);
            jsAcct = JsonAccount;
            scraperContact = ScraperService.CreateContact(jsAcct);
            if (scraperContact == null)
            {
                logger.Error(Resources.Fehler_Xs2a_NoMatchingProviderForScraperLogin);
                scraperSession = null;
                return false;
            }
    
            logger.ProgressLog(Resources.Xs2a_LoginProgressOpenWebsite, 5);
            scraperSession = scraperContact.CreateSession();

            var jsCred = JsonCredentials;
            var loginResult = scraperSession.Login(jsCred);
            if (loginResult.Code == ScraperResultCode.ChallengeResponseRequired)
            {
                // Without UI access, a challenge cannot be answered, so the method throws instead
                // of returning false.
                if (!context.CanUseUi)
                    throw new InteractionRequiredException(Resources.Xs2a_LoginWithTanRequiresInteraction);

                // Gives the lambda its own local, because loginResult is reassigned below.
                var challengeResult = loginResult;
                var response = context.SendToUiThread(() =>
                {
                    // Runs on the UI thread; if the user cancels the dialog, the lambda returns
                    // null, which the check below treats as a cancelled login.
                    if (!ChallengeResponseController.Run(challengeResult, out var challengeResponse))
                        return null;

                    return challengeResponse;
                });

                if (response == null)
                {
                    logger.Error(Resources.Xs2a_LoginWithTanCancelled);
                    return false;
                }

                // The challenge answer goes into the same credentials object under "Response"
                // before the second step.
                jsCred["Response"] = response;
                loginResult = scraperSession.ContinueLogin(jsCred);    // for 2-step logins like MasterCard
            }
            // Checks the direct or continued result alike; any code other than success, including
            // a request for more user input, ends here with the provider's display text.
            if (!loginResult.IsSuccess)
            {
                logger.Error(loginResult.DisplayText);
                return false;
            }

            logger.ProgressLog(Resources.Xs2a_LoginSuccess, 10);
            return true;
        }

        public bool TestLogin(IWin32Window parentForm)
        {
            // Empty or whitespace passwords are rejected before any provider lookup or network
            // session.
            if (string.IsNullOrWhiteSpace(_password))
            {
                cylatroMessageBox.Show(Resources.Xs2a_ErrorEmtpyPassword, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return false;
            }

            var contact = ScraperService.CreateContact(JsonAccount);
            if (contact == null)
            {
                cylatroMessageBox.Show(Resources.Fehler_Xs2a_NoMatchingProviderForScraperLogin, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return false;
            }

            var session = contact.CreateSession();
            var jsCred = JsonCredentials;
            var loginResult = session.Login(jsCred);
            try
            {
                // Repeats while the provider wants more input; each answer is stored under the
                // field the result names, and the full credentials are sent again with Login.
                while (loginResult.Code == ScraperResultCode.UserResponseRequired)
                {
                    var response = QueryResponseController.GetUserResponse(loginResult);
                    // A null answer ends the loop, and the result that is still unsuccessful then
                    // shows the invalid-credentials message.
                    if (response == null)
                        break;

                    jsCred.SetIfNotEmpty(loginResult.QueryFieldName, response);
                    loginResult = session.Login(jsCred);    // for 2-step logins like MasterCard
                }
                if (!loginResult.IsSuccess)
                {
                    cylatroMessageBox.Show(Resources.Xs2a_ErrorInvalidCredentialsUser, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            finally
            {
                // Logs out whether the method returns false, succeeds or throws, because a test
                // must not leave a session open.
                session.Logout();
            }

            // remove sensitive session data before save
            jsCred["UserId"] = null;
            jsCred["Password"] = null;
            // Keeps the collected query answers, so the next JsonCredentials parses them and adds
            // the user ID and password again.
            Bankkontakt.AdditionalLoginDataJson = jsCred.ToString();
            cylatroMessageBox.Show(Resources.Csv_TestLoginSuccess, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            return true;
        }

        public Xs2aBankkontakt Bankkontakt => _bankkontakt;

        /// <summary>
        /// A credit card account sends type "CREDITCARD" with the card number; any other type sends
        /// "DEPOSITORY" with IBAN and BIC.
        /// </summary>
        private JsonObject JsonAccount
        {
            get
            {
                var jsAccount = new JsonObject();
                jsAccount.SetIfNotEmpty("AccountType", Bankkontakt.AccountType == Xs2aKontotyp.Kreditkarte ? "CREDITCARD" : "DEPOSITORY");
                jsAccount.SetIfNotEmpty("AccountCurrency", Bankkontakt.AccountCurrency);
                if (Bankkontakt.AccountType == Xs2aKontotyp.Kreditkarte)
                {
                    jsAccount.SetIfNotEmpty("AccountCreditCardNumber", Bankkontakt.AccountCreditCardNumber);
                }
                else
                {
                    jsAccount.SetIfNotEmpty("AccountIban", Bankkontakt.AccountIban);
                    jsAccount.SetIfNotEmpty("AccountBic", Bankkontakt.AccountBic);
                }
                return jsAccount;
            }
        }

        private JsonObject JsonCredentials
        {
            get
            {
                // Starts from the saved extra login JSON, or an empty object when none is stored,
                // then adds the user ID and the in-memory password.
                var jsonCred = string.IsNullOrWhiteSpace(Bankkontakt.AdditionalLoginDataJson) ? new JsonObject() : JsonObject.Parse(Bankkontakt.AdditionalLoginDataJson);
                jsonCred.SetIfNotEmpty("UserId", Bankkontakt.UserId);
                jsonCred.SetIfNotEmpty("Password", _password);
                return jsonCred;
            }
        }
    }
}
