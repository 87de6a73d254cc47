namespace prireTec.classes.ConnectorClasses.AdditionalClasses
{
    /// <summary>
    /// What a picture of the shop connector belongs to (its foreign key is that entity's Wawi key). Only the members the
    /// image saver names; no file numbers them (the numbers are the order here, chosen).
    /// </summary>
    public enum ImageRelationType
    {
        Product,
        Category,
        Manufacturer,
        Specifics,
        SpecificsWithValue,
    }
}
