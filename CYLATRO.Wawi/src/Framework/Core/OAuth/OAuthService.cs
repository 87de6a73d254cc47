/*
 * Runs the interactive authorization code sign-in with PKCE through a local HttpListener. It also
 * renews stored user tokens with their refresh tokens through OAuthTokenEndpoint. Every renewal
 * passes through RefreshTokenAsync, which replaces the configuration's stored token, so the result
 * has a new key. The status check walks all stored tokens and may renew expired ones along the
 * way.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Framework.Core.OAuth.Exceptions;
using CYLATRO.Shared.Threading;
using Duende.IdentityModel;
using Duende.IdentityModel.Client;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// Tokens of a user's sign-in: the user signs in in the browser (authorization code with PKCE, the answer comes
    /// back to the configuration's local callback address); the stored tokens are renewed with their refresh token.
    /// </summary>
    public class OAuthService : IOAuthService
    {
        /// <summary>
        /// How long the sign-in waits for the browser's redirect to the callback address before it
        /// fails.
        /// </summary>
        private static readonly TimeSpan LoginTimeout = TimeSpan.FromMinutes(5);

        private readonly IOAuthConfigRepo _configRepo;
        private readonly IOAuthTokenRepo _tokenRepo;

        public OAuthService(IOAuthConfigRepo configRepo, IOAuthTokenRepo tokenRepo)
        {
            _configRepo = configRepo;
            _tokenRepo = tokenRepo;
        }

        public IOAuthAuthorization PerformUserAuthorization(string configurationId, TimeSpan minValidity, bool forceLogin)
        {
            // Task.Run puts the async work on the thread pool, so the blocking wait does not need
            // the caller's synchronization context. GetResult rethrows the original exception, not
            // an AggregateException.
            return Task.Run(() => PerformUserAuthorizationAsync(configurationId, minValidity, forceLogin)).GetAwaiter().GetResult();
        }

        public IOAuthToken GetValidTokenSync(int key, TimeSpan minValidity)
        {
            var token = _tokenRepo.GetByKey(key) ?? throw new OAuthException($"OAuth token {key} not found.");
            // Example: with minValidity 5 minutes, now 10:00 UTC and ValidUntil 10:03, the expiry
            // falls before 10:05, so the token is renewed. The cast holds because the renewal
            // returns what the token repo stored.
            return token.ValidUntil >= DateTime.UtcNow + minValidity ? token : (IOAuthToken)RefreshTokenAsync(key).RunSync();
        }

        public async Task<IOAuthToken> GetSingleConfigurationTokenAsync(string configurationId, TimeSpan minValidity, CancellationToken cancellationToken = default)
        {
            var tokens = _tokenRepo.GetByConfiguration(configurationId).ToList();
            // Zero tokens means no sign-in has happened yet, and several tokens cannot be told
            // apart, so both cases demand a new sign-in.
            if (tokens.Count != 1)
            {
                throw new OAuthException($"OAuth configuration '{configurationId}' holds {tokens.Count} tokens; the user has to sign in.");
            }

            var token = tokens[0];
            return token.ValidUntil >= DateTime.UtcNow + minValidity
                ? token
                : (IOAuthToken)await RefreshTokenAsync(token.Key, cancellationToken).ConfigureAwait(false);
        }

        public async Task<IOAuthAuthorization> RefreshTokenAsync(int key, CancellationToken cancellationToken = default)
        {
            var token = _tokenRepo.GetByKey(key) ?? throw new OAuthException($"OAuth token {key} not found.");
            // Without a refresh token the provider has nothing to renew with, so no request is
            // sent.
            if (string.IsNullOrEmpty(token.RefreshToken))
            {
                throw new OAuthException($"OAuth token {key} has no refresh token; the user has to sign in.");
            }

            var authorization = await new OAuthTokenEndpoint(GetConfig(token.ConfigurationId))
                .RequestRefreshAsync(token.RefreshToken, cancellationToken).ConfigureAwait(false);
            return _tokenRepo.AddOrUpdateForConfiguration(token.ConfigurationId, authorization);
        }

        public async Task<IEnumerable<OAuthTokenStatus>> GetTokenStatusAsync(CancellationToken cancellationToken = default)
        {
            var status = new List<OAuthTokenStatus>();
            foreach (var token in _tokenRepo.GetAll())
            {
                // The loop checks tokens one after another over an already built list, so a
                // renewal that replaces rows does not disturb it.
                status.Add(new OAuthTokenStatus(token.ConfigurationId, await GetTokenStatusCodeAsync(token, cancellationToken).ConfigureAwait(false)));
            }

            return status;
        }

        private async Task<OAuthTokenStatusCode> GetTokenStatusCodeAsync(IOAuthToken token, CancellationToken cancellationToken)
        {
            // No margin applies here: a token counts as valid right up to its exact expiry
            // instant.
            if (token.ValidUntil > DateTime.UtcNow)
            {
                return OAuthTokenStatusCode.Valid;
            }

            // With no refresh token, or no configuration to renew against, the token is reported
            // Invalid without any request.
            if (string.IsNullOrEmpty(token.RefreshToken) || _configRepo.GetById(token.ConfigurationId) == null)
            {
                return OAuthTokenStatusCode.Invalid;
            }

            try
            {
                await RefreshTokenAsync(token.Key, cancellationToken).ConfigureAwait(false);
                return OAuthTokenStatusCode.Valid;
            }
            catch (OAuthException ex)
            {
                // The token endpoint answered with a refusal (no transport error behind it): the grant was revoked.
                return ex.InnerException == null ? OAuthTokenStatusCode.Revoked : OAuthTokenStatusCode.Unknown;
            }
            catch (Exception)
            {
                return OAuthTokenStatusCode.Unknown;
            }
        }

        private async Task<IOAuthAuthorization> PerformUserAuthorizationAsync(string configurationId, TimeSpan minValidity, bool forceLogin)
        {
            var config = GetConfig(configurationId);
            var endpoint = new OAuthTokenEndpoint(config);
            // The PKCE verifier stays in this method. Only its SHA-256 hash, base64url-encoded,
            // goes into the authorize URL. The verifier itself is sent later with the code so the
            // provider can match the two.
            var codeVerifier = CryptoRandom.CreateUniqueId(32);
            string codeChallenge;
            using (var sha256 = SHA256.Create())
            {
                codeChallenge = Base64Url.Encode(sha256.ComputeHash(Encoding.ASCII.GetBytes(codeVerifier)));
            }

            // A random state value ties the redirect to this request, and a redirect carrying any
            // other state is rejected below.
            var state = CryptoRandom.CreateUniqueId(16);
            // With forceLogin, prompt=login makes the provider ask for credentials even when a
            // browser session exists. Otherwise no prompt is sent.
            var authorizeUrl = new RequestUrl(config.AuthorizeEndpoint).CreateAuthorizeUrl(
                clientId: config.ClientId,
                responseType: OidcConstants.ResponseTypes.Code,
                scope: endpoint.Scope,
                redirectUri: config.CallbackUrl,
                state: state,
                prompt: forceLogin ? OidcConstants.PromptModes.Login : null,
                codeChallenge: codeChallenge,
                codeChallengeMethod: OidcConstants.CodeChallengeMethods.Sha256);

            var callback = new Uri(config.CallbackUrl);
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(callback.GetLeftPart(UriPartial.Path).TrimEnd('/') + "/");
                // The listener starts before the browser opens, so the redirect cannot arrive
                // while nothing is listening.
                listener.Start();
                Process.Start(new ProcessStartInfo(authorizeUrl) { UseShellExecute = true });

                var contextTask = listener.GetContextAsync();
                // Only the first request to the prefix is taken.
                if (await Task.WhenAny(contextTask, Task.Delay(LoginTimeout)).ConfigureAwait(false) != contextTask)
                {
                    throw new OAuthException($"OAuth configuration '{configurationId}': the sign-in was not completed in time.");
                }

                var context = contextTask.Result;
                var code = context.Request.QueryString["code"];
                var error = context.Request.QueryString["error"];
                // The browser always gets a short plain-text page, for success or failure, before
                // the checks below decide the outcome.
                var answer = Encoding.UTF8.GetBytes(code != null ? "Die Anmeldung ist abgeschlossen. Sie können dieses Fenster schließen." : "Die Anmeldung ist fehlgeschlagen.");
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();

                // A missing code, or a state that does not match the one sent, ends the sign-in.
                // The provider's error parameter goes into the message when there is one.
                if (code == null || context.Request.QueryString["state"] != state)
                {
                    throw new OAuthException($"OAuth configuration '{configurationId}': the sign-in failed ({error ?? "no code"}).");
                }

                var authorization = await endpoint.RequestAuthorizationCodeAsync(code, codeVerifier, CancellationToken.None).ConfigureAwait(false);
                // A token that would expire within minValidity is refused rather than returned.
                if (authorization.ValidUntil < DateTime.UtcNow + minValidity)
                {
                    throw new OAuthException($"OAuth configuration '{configurationId}': the token issued is valid for less than {minValidity}.");
                }

                return authorization;
            }
        }

        private OAuthConfig GetConfig(string configurationId)
        {
            return _configRepo.GetById(configurationId) ?? throw new OAuthException($"OAuth configuration '{configurationId}' not found.");
        }
    }
}
