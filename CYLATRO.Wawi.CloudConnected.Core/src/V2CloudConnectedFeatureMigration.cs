/*
 * Feature-flag migration for the cloud connection that works on the stored OAuth configuration and
 * tokens with the fixed id "CYLATROCloud". An upgrade only deletes the tokens stored under that
 * id. A downgrade rebuilds the OAuth configuration as a client-credentials flow and then deletes
 * the tokens. The steps run synchronously and return completed tasks, with no use of the progress
 * reporter or the cancellation token.
 */
using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.Domain.Models.Migration;

namespace CYLATRO.Wawi.CloudConnected.Core;

internal class V2CloudConnectedFeatureMigration : IFeatureFlagMigration
{
    private readonly IOAuthConfigRepo _authConfigRepo;
    private readonly IOAuthTokenRepo _authTokenRepo;

    public V2CloudConnectedFeatureMigration(IOAuthConfigRepo oAuthConfigRepo, IOAuthTokenRepo oAuthTokenRepo)
    {
        ArgumentNullException.ThrowIfNull(oAuthConfigRepo);
        ArgumentNullException.ThrowIfNull(oAuthTokenRepo);
        _authConfigRepo = oAuthConfigRepo;
        _authTokenRepo = oAuthTokenRepo;
    }
    
    public bool ReportProgress => false;
    
    public bool CanDowngrade => true;

    public Task<MigrationResult> ExecuteUpgradeAsync(IProgress<ProgressInfo> progress,
        CancellationToken cancellationToken = default)
    {
        _authTokenRepo.DeleteByConfiguration("CYLATROCloud");
        return Task.FromResult(MigrationResult.Successful);
    }

    public Task<DowngradeInformation> IsDowngradePossibleAsync(CancellationToken cancellationToken = default)
    {
        // A downgrade is reported as possible unconditionally, with no check of the stored state.
        return Task.FromResult(DowngradeInformation.Possible);
    }

    public Task<MigrationResult> ExecuteDowngradeAsync(IProgress<ProgressInfo>? progress,
        CancellationToken cancellationToken = default)
    {
        var authConfig = _authConfigRepo.GetById("CYLATROCloud");
        // Keeps the encryption flag, id, service name, authorize and token endpoints, and callback
        // URL of the stored configuration. It replaces the rest with fixed values and a one-item
        // list holding offline_access.
        OAuthConfig newOauthConfig = new OAuthConfig(authConfig.IsEncrypted, authConfig.Id, authConfig.ServiceName, OAuthFlow.ClientCredentials, authConfig.AuthorizeEndpoint, authConfig.TokenEndpoint, "YOUR_CLIENT_ID", authConfig.CallbackUrl, string.Empty, new List<string>(){"offline_access"});
        _authConfigRepo.AddOrUpdate(newOauthConfig);
        // Tokens are deleted after the configuration is saved, so none from the previous setup
        // remain under this id.
        _authTokenRepo.DeleteByConfiguration("CYLATROCloud");
        return Task.FromResult(MigrationResult.Successful);
    }
}
