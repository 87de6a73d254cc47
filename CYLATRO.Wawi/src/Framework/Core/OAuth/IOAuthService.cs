using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// Tokens of a user's sign-in (authorization code flow).
    /// </summary>
    public interface IOAuthService
    {
        /// <summary>
        /// Lets the user sign in in the browser and returns what the identity provider issued, valid for at least
        /// <paramref name="minValidity" />; with <paramref name="forceLogin" /> the provider asks for the login again.
        /// </summary>
        IOAuthAuthorization PerformUserAuthorization(string configurationId, TimeSpan minValidity, bool forceLogin);

        /// <summary>The stored token, renewed first when it expires within <paramref name="minValidity" />.</summary>
        IOAuthToken GetValidTokenSync(int key, TimeSpan minValidity);

        /// <summary>
        /// The configuration's one stored token, renewed first when it expires within <paramref name="minValidity" />.
        /// </summary>
        Task<IOAuthToken> GetSingleConfigurationTokenAsync(string configurationId, TimeSpan minValidity, CancellationToken cancellationToken = default);

        /// <summary>Renews the stored token with its refresh token and stores the new one.</summary>
        Task<IOAuthAuthorization> RefreshTokenAsync(int key, CancellationToken cancellationToken = default);

        /// <summary>How each stored token stands; an expired one is renewed first where it can be.</summary>
        Task<IEnumerable<OAuthTokenStatus>> GetTokenStatusAsync(CancellationToken cancellationToken = default);
    }
}
