namespace CYLATRO.Shipping.CylatroShippingWebApi.Enums
{
    /// <summary>
    /// The transport insurance of a DHL Versenden shipment. No file holds it: written from its caller
    /// (DhlVersendenShippingConfigurationViewModel), which casts the stored number to it and back, so it takes the
    /// stored numbers of prireTec's DhlInsuranceTypes.
    /// </summary>
    public enum DhlInsuranceType
    {
        None = 0,
        UpTo2500 = 1,
        UpTo25000 = 2,
    }
}
