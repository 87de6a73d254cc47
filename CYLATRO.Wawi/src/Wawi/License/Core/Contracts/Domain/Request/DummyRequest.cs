namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Request
{
    /// <summary>
    /// The licence of a payment matching module that needs none: the server is not asked, the module is licensed.
    /// </summary>
    public sealed class DummyRequest : LicenseRequest
    {
    }
}
