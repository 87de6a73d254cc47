namespace prireTec.DbaLayer.Einkaufsverwaltung.Entity
{
    /// <summary>
    /// A row of the purchase list as it is ordered: the article, the quantity, the chosen supplier's purchase price, article
    /// number and name for the article, and the article's tax class; a freight line has only a name, a quantity and a price.
    /// </summary>
    public class EinkaufslisteEntity
    {
        /// <summary>The purchase list's row (tArtikelEinkaufsliste), 0 for a freight line.</summary>
        public long kArtikelEinkaufsliste { get; set; }

        /// <summary>The row's supplier (tArtikelEinkaufsliste.kLieferant).</summary>
        public int kLieferant { get; set; }

        public int kArtikel { get; set; }

        public string cArtNr { get; set; }

        public string cName { get; set; }

        public decimal fAnzahl { get; set; }

        public string cHinweis { get; set; }

        /// <summary>The chosen supplier's net purchase price (tLiefArtikel.fEKNetto).</summary>
        public decimal fEKNettoAktuell { get; set; }

        /// <summary>The chosen supplier's delivery time in days (tLiefArtikel.nLieferzeit).</summary>
        public int nLieferzeit { get; set; }

        /// <summary>The supplier's article number (tLiefArtikel.cLiefArtNr).</summary>
        public string cLiefArtNr { get; set; }

        /// <summary>The supplier's name for the article (tLiefArtikel.cName).</summary>
        public string cNameBeimLieferanten { get; set; }

        public int kSteuerklasse { get; set; }
    }
}
