/*
 * Sends the token requests for one configuration and turns each response into an
 * OAuthAuthorization or an OAuthException. Each instance takes its own HttpClient from the factory
 * under the name OAuthTokenEndpoint, so any setup registered under that name applies.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Framework.Core.Http;
using CYLATRO.Framework.Core.OAuth.Exceptions;
using Duende.IdentityModel.Client;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// The requests to an identity provider's token endpoint for one configuration.
    /// </summary>
    internal sealed class OAuthTokenEndpoint
    {
        private readonly OAuthConfig _config;
        private readonly HttpClient _httpClient;

        public OAuthTokenEndpoint(OAuthConfig config)
        {
            _config = config;
            _httpClient = this.CreateHttpClient(nameof(OAuthTokenEndpoint));
        }

        public Task<IOAuthAuthorization> RequestClientCredentialsAsync(CancellationToken cancellationToken)
        {
            return RequestAsync(() => _httpClient.RequestClientCredentialsTokenAsync(new ClientCredentialsTokenRequest
            {
                Address = _config.TokenEndpoint,
                ClientId = _config.ClientId,
                ClientSecret = _config.ClientSecret,
                Scope = Scope
            }, cancellationToken));
        }

        public Task<IOAuthAuthorization> RequestRefreshAsync(string refreshToken, CancellationToken cancellationToken)
        {
            // The refresh request sends no scope.
            return RequestAsync(() => _httpClient.RequestRefreshTokenAsync(new RefreshTokenRequest
            {
                Address = _config.TokenEndpoint,
                ClientId = _config.ClientId,
                ClientSecret = _config.ClientSecret,
                RefreshToken = refreshToken
            }, cancellationToken));
        }

        public Task<IOAuthAuthorization> RequestAuthorizationCodeAsync(string code, string codeVerifier, CancellationToken cancellationToken)
        {
            // RedirectUri must equal the one in the authorize URL, and the verifier must hash to
            // the challenge sent there, or the provider refuses the code.
            return RequestAsync(() => _httpClient.RequestAuthorizationCodeTokenAsync(new AuthorizationCodeTokenRequest
            {
                Address = _config.TokenEndpoint,
                ClientId = _config.ClientId,
                ClientSecret = _config.ClientSecret,
                Code = code,
                RedirectUri = _config.CallbackUrl,
                CodeVerifier = codeVerifier
            }, cancellationToken));
        }

        /// <summary>
        /// Scopes are joined by single spaces: ["openid", "offline_access"] gives "openid
        /// offline_access", and no scopes give an empty string.
        /// </summary>
        public string Scope => string.Join(" ", _config.Scopes ?? Enumerable.Empty<string>());

        private async Task<IOAuthAuthorization> RequestAsync(Func<Task<TokenResponse>> request)
        {
            var response = await request().ConfigureAwait(false);
            if (response.IsError)
            {
                // IsError covers both a refusal from the provider and a transport failure. Only a
                // transport failure sets response.Exception, which becomes the inner exception
                // that OAuthService uses to tell Revoked from Unknown.
                throw new OAuthException($"OAuth configuration '{_config.Id}': the token endpoint refused ({response.Error} {response.ErrorDescription})".TrimEnd(), response.Exception);
            }

            // Expiry is counted from when the response arrived: ExpiresIn 3600 at 09:00 UTC gives
            // 10:00 UTC. An ExpiresIn of 0 gives a token that is due at once.
            return new OAuthAuthorization(response.AccessToken, response.RefreshToken, DateTime.UtcNow.AddSeconds(response.ExpiresIn));
        }
    }
}
