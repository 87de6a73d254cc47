/*
 * Lets a user take part in an XS2A login and payment. It shows dialogs on the UI thread through
 * the context. Login retries base.Login after invalid credentials: it reloads the stored password
 * and asks for a new one. The two hooks collect query and challenge answers and write them into
 * the shared credential object, which the base class sends on its next scraper call. If the user
 * cancels a hook, an OperationCanceledException is thrown. That exception is not an
 * InvalidCredentialsException, so it bypasses the retry loop.
 */
using System;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.ChallengeResponse;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.Login;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.QueryResponse;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Framework.Core.Tools.Logging;
using Galvira.Scraper;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.Client;

internal sealed class Xs2aApiClientInteractive : Xs2aApiClientBase
{
    private readonly IZahlungsabgleichContext _context;
    private readonly IZahlungsabgleichCredentialManager _credentialManager;

    public Xs2aApiClientInteractive(Xs2aAccount account, IZahlungsabgleichContext context, IZahlungsabgleichCredentialManager credentialManager) : base(account)
    {
        _context = context;
        _credentialManager = credentialManager;
    }

    public override void Login(Xs2aLoginCredentials credentials, IZahlungsabgleichLogger logger)
    {
        // The counter is decremented before each try, so failures leave it at 2, 1, 0 and then -1.
        // Only the fourth failure is rethrown, which allows up to four login attempts.
        var remainingAttempts = 3;
        while (true)
        {
            remainingAttempts--;

            try
            {
                base.Login(credentials, logger);
                break;
            }
            catch (InvalidCredentialsException ex)
            {
                if (remainingAttempts < 0)
                {
                    throw;
                }

                var passwordRead = ReadPassword(out var privateKey);
                // Counts as found when the manager had a secret, or when the manager is the static
                // kind. When this is true, the dialog does not offer the secure vault.
                var foundCredentials = passwordRead || _credentialManager is ZahlungsabgleichStaticCredentialManager;
                if (passwordRead)
                {
                    credentials.Password = privateKey;
                }

                // A cancelled dialog rethrows the original credential error. Otherwise the loop
                // retries with the password the user entered.
                if (!_context.SendToUiThread(() => RunCredentialsDialog(foundCredentials, ex.Description, ref credentials)))
                {
                    throw;
                }
            }
        }
    }

    private bool ReadPassword(out string privateKey)
    {
        privateKey = null;
        // Returns false only when the manager has no secret. A stored null secret returns true
        // with a null key.
        if (!_credentialManager.TryGet(out var secret))
        {
            return false;
        }

        if (secret == null)
        {
            privateKey = null;
            return true;
        }

        privateKey = Xs2aCredentials.Deserialize(secret)?.Password;
        return true;
    }

    private bool RunCredentialsDialog(bool foundCredentials, string message, ref Xs2aLoginCredentials credentials)
    {
        // The vault option is shown only when no stored credentials were found and the vault can
        // be opened.
        var loginDataSource = new Xs2aLoginDataSource(message, credentials.Password)
        {
            EnableSecureVault = !foundCredentials && SecureVaultGrantAccessController.IsPossible()
        };

        var controller = new Xs2aLoginController(_context.ParentWindow, loginDataSource);
        controller.GrantAccessToSecureVault += (_, args) =>
        {
            // Reports failure unless vault access is granted and a password can then be read from
            // the credential manager.
            args.Success = false;
            if (SecureVaultGrantAccessController.Run(args.ParentForm) && ReadPassword(out var privateKey))
            {
                args.Success = true;
                args.Secret = privateKey;
            }
        };

        if (!controller.Execute())
        {
            return false;
        }

        credentials.Password = loginDataSource.Password;
        return true;
    }

    protected override void HandleQueryResponses(ScraperResult loginResult, Xs2aLoginCredentials credentials, IZahlungsabgleichLogger logger)
    {
        var userResponse = _context.SendToUiThread(() => QueryResponseController.GetUserResponse(loginResult));
        if (userResponse == null)
        {
            logger.UserCancellation("Der Login-Vorgang wurde vom Nutzer abgebrochen");
            throw new OperationCanceledException();
        }

        // Stores the answer under the field name the scraper asked for, so the next Session.Login
        // sends it.
        credentials.AppendInfo(loginResult.QueryFieldName, userResponse);
    }

    protected override void HandleChallengeResponses(ScraperResult loginResult, Xs2aLoginCredentials credentials, IZahlungsabgleichLogger logger)
    {
        logger.Debug(string.Format(ZahlungResources.Xs2aClient_LoginSession_ChallengeResponse_erforderlich__Typ___0_, loginResult.ChallengeType));
        var response = string.Empty;
        if (!_context.SendToUiThread(() => ChallengeResponseController.Run(_context.ParentWindow, loginResult, out response)))
        {
            logger.UserCancellation(ZahlungResources.Xs2aClient_LoginSession_Die_Eingabe_einer_ChallengeResponse_wurde_vom_Benutzer_abgebrochen_);
            throw new OperationCanceledException();
        }

        // ContinueLogin and ContinuePayment read this value from the credential JSON.
        credentials.ChallengeResponse = response;
    }
}
