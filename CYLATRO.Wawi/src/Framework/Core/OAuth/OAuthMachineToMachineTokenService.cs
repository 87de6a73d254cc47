/*
 * Hands out machine-to-machine tokens from the token store. When no stored token is valid long
 * enough, it requests a new one with client credentials and stores it in place of the old one. The
 * synchronous method blocks on the async one, and the forced path always goes to the identity
 * provider.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Framework.Core.OAuth.Exceptions;
using CYLATRO.Shared.Threading;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// Gets tokens with the configuration's client id and secret (client credentials) and keeps them in the token store.
    /// </summary>
    public class OAuthMachineToMachineTokenService : IOAuthMachineToMachineTokenService
    {
        private readonly IOAuthConfigRepo _configRepo;
        private readonly IOAuthTokenRepo _tokenRepo;

        public OAuthMachineToMachineTokenService(IOAuthConfigRepo configRepo, IOAuthTokenRepo tokenRepo)
        {
            _configRepo = configRepo;
            _tokenRepo = tokenRepo;
        }

        public IOAuthToken GetOrCreatePersistedToken(string configurationId, TimeSpan minValidity)
        {
            return GetOrCreatePersistedTokenAsync(configurationId, minValidity).RunSync();
        }

        public Task<IOAuthToken> GetOrCreatePersistedTokenAsync(string configurationId, TimeSpan minValidity, CancellationToken cancellationToken = default)
        {
            // Example: with minValidity 10 minutes and now 12:00 UTC, a token valid until 12:05 is
            // skipped and a new one is requested.
            var validToken = _tokenRepo.GetByConfiguration(configurationId)
                .FirstOrDefault(token => token.ValidUntil >= DateTime.UtcNow + minValidity);
            // A stored hit comes back as a completed task without any network call.
            return validToken != null ? Task.FromResult(validToken) : ForceRefreshPersistedTokenAsync(configurationId, cancellationToken);
        }

        public async Task<IOAuthToken> ForceRefreshPersistedTokenAsync(string configurationId, CancellationToken cancellationToken = default)
        {
            // A missing configuration fails before any request is sent.
            var config = _configRepo.GetById(configurationId)
                         ?? throw new OAuthException($"OAuth configuration '{configurationId}' not found.");
            var authorization = await new OAuthTokenEndpoint(config).RequestClientCredentialsAsync(cancellationToken).ConfigureAwait(false);
            return _tokenRepo.AddOrUpdateForConfiguration(configurationId, authorization);
        }
    }
}
