namespace CYLATRO.Framework.EventBus.Server.Authentication;

/// <summary>
/// Prüft Zugangsdaten gegen den SQL Server.
/// </summary>
internal interface ISqlCredentialValidator
{
    /// <summary>
    /// Returns true only when the server accepted a login made with exactly these credentials.
    /// </summary>
    Task<bool> ValidateAsync(string username, string password, CancellationToken cancellationToken = default);
}
