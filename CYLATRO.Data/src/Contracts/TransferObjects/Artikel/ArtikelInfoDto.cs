using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.Artikel
{
    /// <summary>
    /// What an item is and holds, as far as the allowed actions on it depend on it.
    /// </summary>
    public class ArtikelInfoDto
    {
        /// <summary>
        /// A new, empty dto names no item yet: its key is the new key.
        /// </summary>
        public ArtikelKey ArtikelKey { get; set; } = ArtikelKey.Empty;

        public decimal Lagerbestand { get; set; }

        public bool IstLagerArtikel { get; set; }

        public bool IstStueckliste { get; set; }

        public bool IstStuecklistenKomponente { get; set; }

        public bool IstVarkombiKind { get; set; }

        public bool IstVariationsKombiVater { get; set; }

        public bool HatVariationen { get; set; }

        public bool HatLagerbestandInVariationen { get; set; }

        public bool HatTeilbarenBestand { get; set; }

        public bool IstKonfigurationsArtikel { get; set; }

        public bool IstInKonfigurationEnthalten { get; set; }

        public bool IstSeriennummernArtikel { get; set; }

        public bool IstMhdArtikel { get; set; }

        public bool IstChargenArtikel { get; set; }

        public bool HatArtikelShop { get; set; }

        public bool HatAmazonAngebote { get; set; }

        public bool ExistierenAuftragsPositionen { get; set; }
    }
}
