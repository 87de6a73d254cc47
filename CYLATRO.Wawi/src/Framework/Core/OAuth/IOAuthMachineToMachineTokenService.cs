using System;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// Tokens the program gets with its own client credentials, kept in the token store.
    /// </summary>
    public interface IOAuthMachineToMachineTokenService
    {
        /// <summary>The stored token when it is valid for at least <paramref name="minValidity" />, else a new one, stored.</summary>
        IOAuthToken GetOrCreatePersistedToken(string configurationId, TimeSpan minValidity);

        /// <inheritdoc cref="GetOrCreatePersistedToken" />
        Task<IOAuthToken> GetOrCreatePersistedTokenAsync(string configurationId, TimeSpan minValidity, CancellationToken cancellationToken = default);

        /// <summary>A new token, stored in place of the one before, however long that was still valid.</summary>
        Task<IOAuthToken> ForceRefreshPersistedTokenAsync(string configurationId, CancellationToken cancellationToken = default);
    }
}
