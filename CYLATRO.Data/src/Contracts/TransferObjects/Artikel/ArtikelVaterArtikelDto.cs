using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.Artikel
{
    /// <summary>
    /// An item with its place in a variation combination: its parent and its value combination.
    /// </summary>
    public class ArtikelVaterArtikelDto
    {
        public ArtikelKey ArtikelKey { get; set; }

        public ArtikelKey VaterArtikelKey { get; set; }

        public ArtikelEigenschaftKombiWertKey ArtikelEigenschaftKombiWertKey { get; set; }

        public bool IstVaterArtikel { get; set; }
    }
}
