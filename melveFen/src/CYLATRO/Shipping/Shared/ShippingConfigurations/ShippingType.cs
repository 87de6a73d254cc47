namespace CYLATRO.Shipping.Shared.ShippingConfigurations
{
    /// <summary>
    /// Which settings of a shipping method a package is shipped with: the normal ones.
    /// </summary>
    public enum ShippingType
    {
        Normal
    }
}
