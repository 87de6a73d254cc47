namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    /// <summary>
    /// Wie die Artikelnummer einer neuen Variationskombination gebildet wird: ihre fortlaufende Nummer, deren Stellenzahl
    /// und die Art.
    /// </summary>
    internal class VariationsKombinationPreviewArtikelNummerConfiguration
    {
        internal VariationsKombinationPreviewArtikelNummerConfiguration(int fortlaufendeNummer, int artikelNameSuffixLength, VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp artikelNummerErstellungsTyp)
        {
            FortlaufendeNummer = fortlaufendeNummer;
            ArtikelNameSuffixLength = artikelNameSuffixLength;
            ArtikelNummerErstellungsTyp = artikelNummerErstellungsTyp;
        }

        internal int FortlaufendeNummer { get; }

        internal int ArtikelNameSuffixLength { get; }

        internal VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp ArtikelNummerErstellungsTyp { get; }
    }
}
