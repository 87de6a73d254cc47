namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Request
{
    /// <summary>
    /// The licence of a payment matching module that can have none: the server is not asked, the module is not licensed.
    /// </summary>
    public sealed class InvalidRequest : LicenseRequest
    {
    }
}
