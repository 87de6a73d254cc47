namespace prireTec.classes.Interfaces
{
    /// <summary>
    /// Eine Zuordnung (pf_amazon_mapping_variationswerte) eines Variationswerts eines Artikels (z. B. braun) zum Wert, den
    /// Amazon in der Gruppe dafür erwartet.
    /// </summary>
    public interface IjtlPf_amazon_mapping_variationswerte
    {
        int kMappingVariationswerte { get; }

        int kGroup { get; set; }

        string cWawiWert { get; }

        string cAmazonWert { get; }
    }
}
