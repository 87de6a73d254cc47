using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Shop.Artikel
{
    /// <summary>
    /// Ein Webshop in den Artikeldetails: ob der Artikel in ihm ist (eine Zeile in tArtikelShop) und ob er dort gelöscht
    /// werden soll.
    /// </summary>
    public class ArtikelShop
    {
        public ArtikelShop(jallaZashop datensatz, IShop shop, bool aktiv)
        {
            Datensatz = datensatz;
            Shop = shop;
            Aktiv = aktiv;
        }

        /// <summary>Die Zeile in tArtikelShop (kArtikel 0: noch keine des Artikels).</summary>
        public jallaZashop Datensatz { get; }

        public IShop Shop { get; }

        /// <summary>Ob der Artikel im Shop ist.</summary>
        public bool Aktiv { get; set; }

        /// <summary>Ob der Artikel aus dem Shop gelöscht werden soll (tArtikelShop.cDelInet = 'Y').</summary>
        public bool ZumLoeschenMarkiert { get; set; }
    }
}
