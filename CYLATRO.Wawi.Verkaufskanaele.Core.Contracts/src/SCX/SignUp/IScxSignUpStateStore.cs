/*
 * Declares storage for pending SCX sign-up state, keyed by ScxSignUpId.
 */
namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.SignUp;

/// <summary>
/// Short-lived storage for pending SCX sign-up tokens.
/// </summary>
public interface IScxSignUpStateStore
{
    Task StoreAsync(ScxSignUpState state, CancellationToken cancellationToken = default);

    /// <summary>
    /// Expired is reported apart from NotFound, so callers can tell a lapsed token from an unknown
    /// one.
    /// </summary>
    Task<ScxSignUpLookupResult> TryGetAsync(ScxSignUpId signUpId, CancellationToken cancellationToken = default);

    Task RemoveAsync(ScxSignUpId signUpId, CancellationToken cancellationToken = default);
}

public enum ScxSignUpLookupStatus
{
    Found,
    NotFound,
    Expired
}
