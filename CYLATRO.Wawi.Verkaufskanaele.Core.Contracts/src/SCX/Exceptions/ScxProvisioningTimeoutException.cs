namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Exceptions;

/// <summary>
/// Represents provisioning timeout in sign-up polling.
/// </summary>
public sealed class ScxProvisioningTimeoutException : Exception {
    /// <inheritdoc/>
    public ScxProvisioningTimeoutException() { }

    /// <inheritdoc/>
    public ScxProvisioningTimeoutException(string message) : base(message) { }

    /// <inheritdoc/>
    public ScxProvisioningTimeoutException(string message, Exception innerException) : base(message, innerException) { }
}
