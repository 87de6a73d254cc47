/*
 * Holds one stored token for its caller and swaps in the renewed token after each refresh. The
 * token store gives every renewal a new key, so the next refresh must use the returned token's
 * key, not the old one.
 */
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// A stored token that its holder renews through the <see cref="IOAuthService" />.
    /// </summary>
    public class OAuth : IOAuth
    {
        private readonly IOAuthService _oAuthService;
        private IOAuthToken _token;

        public OAuth(IOAuthService oAuthService, IOAuthToken token)
        {
            _oAuthService = oAuthService;
            _token = token;
        }

        public IOAuthAuthorization Authorization => _token;

        public async Task<IOAuthAuthorization> RefreshTokenAsync(CancellationToken cancellationToken = default)
        {
            _token = (IOAuthToken)await _oAuthService.RefreshTokenAsync(_token.Key, cancellationToken).ConfigureAwait(false);
            return _token;
        }
    }
}
