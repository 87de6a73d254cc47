using CYLATRO.Wawi.CoreConnector.Contracts.Steuerverwaltung;

namespace melveFen.Classes.UniqueSessionManager;

/// <inheritdoc cref="IEuLieferschwelleCheckSessionManager"/>
public sealed class UniqueEuLieferschwelleCheckSessionManager : UniqueSessionManager, IEuLieferschwelleCheckSessionManager
{
    /// <inheritdoc cref="UniqueSessionManager.Context"/>
    protected override string Context => "Steuern.EuLieferschwelleCheck";
}
