using CYLATRO.Framework.Core.OAuth;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.IdentityProvider;

/// <summary>
/// The token of the cloud's sign-in (OAuth configuration "CYLATROCloud").
/// </summary>
public interface IIdentityProviderOauthService
{
    IOAuthToken? PerformUserAuthorization();

    Task<IOAuthToken?> GetTokenForConfigAsync(CancellationToken cancellationToken);

    Task<IOAuthToken?> RefreshTokenAsync(CancellationToken cancellationToken);

    void DeleteByConfiguration();
}
