namespace prireTec.classes.Interfaces
{
    /// <summary>
    /// Eine Amazon-Produktgruppe (pf_amazon_group) mit ihrem Produkttyp.
    /// </summary>
    public interface ICylatroPfAmazonGroup
    {
        int kGroup { get; }

        string ProductTypeName { get; }
    }
}
