namespace CYLATRO.Wawi.License.Core.Domain.Keys
{
    /// <summary>
    /// Names the licence of the shipping data export.
    /// </summary>
    public class FeatureShippingExportLicenseKey
    {
    }
}
