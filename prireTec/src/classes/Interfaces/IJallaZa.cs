using System.Collections.Generic;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Interfaces
{
    /// <summary>
    /// Ein Artikel (tArtikel), wie ihn das Amazon-Listing liest: die Gruppe übernimmt Schlüssel, Artikelnummer und Namen,
    /// ein Vaterartikel bekommt Kindgruppen für seine Kindartikel, und das Variationsthema wird an den
    /// Variationseigenschaften des Artikels geprüft.
    /// </summary>
    public interface IJallaZa
    {
        int kArtikel { get; }

        string cArtNr { get; }

        string cName { get; }

        /// <summary>Der Vaterartikel einer Variationskombination (0: keiner).</summary>
        int kVaterArtikel { get; }

        bool IstVaterartikel { get; }

        List<cylatroEigenschaft> Variationseigenschaften { get; }
    }
}
