namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The kind of an entity whose keys the Wawi acknowledges to the shop connector. Only the members the savers name;
    /// no file numbers them (the numbers are the order here, chosen); the acknowledgement names each kind by its name.
    /// </summary>
    public enum EntityType
    {
        Product,
        Manufacturer,
        Media,
        ProductImage,
        Versandarten,
        Zahlung,
        Specific,
        SpecificValue,
        Category,
        Customer,
        CustomerOrder,
    }
}
