using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// A sign-in that a caller holds: its current authorization, renewed on request.
    /// </summary>
    public interface IOAuth
    {
        IOAuthAuthorization Authorization { get; }

        /// <summary>Renews the authorization at the identity provider; it is then the current one.</summary>
        Task<IOAuthAuthorization> RefreshTokenAsync(CancellationToken cancellationToken = default);
    }
}
