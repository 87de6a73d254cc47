namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.SignUp;

/// <summary>
/// Read result of a sign-up lookup: a <see cref="Status" /> and, where available, the
/// sign-up <see cref="State" />.
/// </summary>
public readonly record struct ScxSignUpLookupResult(ScxSignUpLookupStatus Status, ScxSignUpState? State);
