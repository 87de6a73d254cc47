using System;

namespace prireTec.BusinessLayer.Einkaufsverwaltung.Einkaufsliste
{
    /// <summary>
    /// A row of the purchase list (tArtikelEinkaufsliste): the article, the quantity to order, the supplier chosen for it and the article's stock and suppliers.
    /// </summary>
    public class LieferartikelBase : EinkaufListenzeile
    {
        public int ArtikelId { get; set; }

        public string ArtNr { get; set; }

        public string Barcode { get; set; }

        public string Name { get; set; }

        public decimal Anzahl { get; set; }

        public bool Teilbar { get; set; }

        public int LieferantId { get; set; }

        /// <summary>Das Warenlager der Zeile (tArtikelEinkaufsliste.kWarenlager), ohne eines 0 oder null.</summary>
        public int? kWarenlager { get; set; }

        public string WarenlagerName { get; set; }

        /// <summary>Das Standardlager des Lieferanten der Zeile (tLieferant.nStandardLager), in das sie ohne eigenes Lager bestellt wird.</summary>
        public int? StandardLager { get; set; }

        /// <summary>Ob der Artikel aktiv ist (tArtikel.cAktiv); ein inaktiver ist in der Liste markiert.</summary>
        public bool ArtikelAktiv { get; set; }

        /// <summary>Die Menge des Artikels auf allen Zeilen der Einkaufsliste.</summary>
        public decimal? BestellmengeGesamt { get; set; }

        public string LieferantName { get; set; }

        public double MindestAbnahme { get; set; }

        public string Hinweis { get; set; }

        public decimal AufEinkaufslisteGesetzt { get; set; }

        public decimal EKNettoAktuell { get; set; }

        public int Lieferzeit { get; set; }

        public decimal LiefBestand { get; set; }

        public decimal AbnahmeIntervall { get; set; }

        public string WaehrungISO { get; set; }

        public decimal Fehlbestand { get; set; }

        public decimal Verfuegbar { get; set; }

        public decimal Mindestbestand { get; set; }

        public decimal Zulauf { get; set; }

        public decimal LagerbestandEigen { get; set; }

        public decimal EkNettoGesamt { get; set; }

        public decimal ArtikelGld { get; set; }

        public string NameBenutzer { get; set; }

        public DateTime Erstellt { get; set; }

        public decimal Reserviert { get; set; }

        public string LieferantStd { get; set; }

        public string LieferantSchnellster { get; set; }

        public string LieferantGuenstigster { get; set; }

        public string HAN { get; set; }

        /// <summary>The row as it is ordered (<see cref="DbaLayer.Einkaufsverwaltung.Entity.EinkaufslisteEntity"/>).</summary>
        public DbaLayer.Einkaufsverwaltung.Entity.EinkaufslisteEntity EinkaufslisteEntity { get; set; }
    }
}
