namespace melveFen.Forms.Umlagerung.Controller
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using melveFen.Forms.Umlagerung.Model;
    using prireTec;

    /// <summary>
    /// Computes the FBA suggestions of a transfer into an Amazon warehouse: the articles of the account's Amazon offers
    /// with what they sold in the period, their stock in the Amazon warehouse, in the drop-ship warehouse between the two
    /// and in the source warehouse, and from that the quantity to send (<see cref="UmlagerungFBAVorschlaegeModel.Berechne" />).
    /// Written (in no file) for the dialog <see cref="UmlagerungFBAVorschlaege" />; the lists it offers to filter by are the
    /// categories and the active warehouses. Sales are the sales orders' positions; the transfers' own orders do not count.
    /// </summary>
    internal class UmlagerungFBAVorschlaegeController
    {
        private const string VorschlaegeSql = @"SELECT TOP (@nBegrenzen) tArtikel.kArtikel, tArtikel.cArtNr, ISNULL(tArtikelBeschreibung.cName, '') AS cName, ISNULL(tArtikel.cBarcode, '') AS cBarcode,
    ISNULL(Verkauf.fAnzahl, 0.0) AS fVerkauft, ISNULL(Ziel.fBestand, 0.0) AS fBestandZiel, ISNULL(Umlauf.fBestand, 0.0) AS fBestandUmlauf, ISNULL(Quelle.fBestand, 0.0) AS fBestandQuelle
FROM dbo.tArtikel
LEFT JOIN dbo.tSpracheUsed ON tSpracheUsed.nStandard = 1
LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1
LEFT JOIN (SELECT tAuftragPosition.kArtikel, SUM(tAuftragPosition.fAnzahl) AS fAnzahl
    FROM Verkauf.tAuftragPosition
    JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tAuftragPosition.kAuftrag
    WHERE tAuftrag.dErstellt >= @dVon AND NOT EXISTS (SELECT 1 FROM dbo.tUmlagerung WHERE tUmlagerung.kBestellung = tAuftrag.kAuftrag)
    GROUP BY tAuftragPosition.kArtikel) AS Verkauf ON Verkauf.kArtikel = tArtikel.kArtikel
LEFT JOIN dbo.vLagerbestandProLager AS Ziel ON Ziel.kArtikel = tArtikel.kArtikel AND Ziel.kWarenlager = @kZielLager
LEFT JOIN dbo.vLagerbestandProLager AS Quelle ON Quelle.kArtikel = tArtikel.kArtikel AND Quelle.kWarenlager = @kQuellLager
LEFT JOIN (SELECT vLagerbestandProLager.kArtikel, SUM(vLagerbestandProLager.fBestand) AS fBestand
    FROM dbo.vLagerbestandProLager
    JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = vLagerbestandProLager.kWarenlager
    WHERE tWarenLager.kQuellLager = @kQuellLager AND tWarenLager.kZielLager = @kZielLager
    GROUP BY vLagerbestandProLager.kArtikel) AS Umlauf ON Umlauf.kArtikel = tArtikel.kArtikel
WHERE EXISTS (SELECT 1 FROM dbo.pf_amazon_angebot_mapping WHERE pf_amazon_angebot_mapping.kArtikel = tArtikel.kArtikel AND pf_amazon_angebot_mapping.kUser = @kUser)
    AND (@kKategorie = 0 OR EXISTS (SELECT 1 FROM dbo.tKategorieArtikel WHERE tKategorieArtikel.kArtikel = tArtikel.kArtikel AND tKategorieArtikel.kKategorie = @kKategorie))
    AND (@kWarenlager = 0 OR EXISTS (SELECT 1 FROM dbo.vLagerbestandProLager AS Bestand WHERE Bestand.kArtikel = tArtikel.kArtikel AND Bestand.kWarenlager = @kWarenlager AND Bestand.fBestand > 0))
ORDER BY ISNULL(Verkauf.fAnzahl, 0.0) DESC, tArtikel.cArtNr";

        /// <summary>The categories to choose from (their names in the standard language).</summary>
        public Dictionary<int, string> LadeKategorien()
        {
            return DB.getDataRows("SELECT tKategorieSprache.kKategorie, tKategorieSprache.cName FROM dbo.tKategorieSprache " +
                    "JOIN dbo.tSpracheUsed ON tSpracheUsed.kSprache = tKategorieSprache.kSprache AND tSpracheUsed.nStandard = 1 ORDER BY tKategorieSprache.cName")
                .Rows.Cast<DataRow>().ToDictionary(zeile => Convert.ToInt32(zeile["kKategorie"]), zeile => Convert.ToString(zeile["cName"]));
        }

        /// <summary>The active warehouses to choose from.</summary>
        public Dictionary<int, string> LadeWarenlager()
        {
            return DB.getDataRows("SELECT kWarenLager, cName FROM dbo.tWarenLager WHERE nAktiv = 1 ORDER BY cName")
                .Rows.Cast<DataRow>().ToDictionary(zeile => Convert.ToInt32(zeile["kWarenLager"]), zeile => Convert.ToString(zeile["cName"]));
        }

        /// <summary>
        /// The suggestions: at most <paramref name="begrenzen" /> articles, the best sold first, each with the quantity that covers
        /// <paramref name="kalkulationTage" /> days at the rate of the last <paramref name="zeitraumTage" /> days. A category or
        /// warehouse of 0 filters nothing; a warehouse keeps the articles that it has in stock.
        /// </summary>
        public List<UmlagerungFBAVorschlaegeModel> GeneriereVorschlaege(int kUser, int kQuellLager, int kZielLager, int zeitraumTage, int kalkulationTage, int kKategorie, int kWarenlager, int begrenzen)
        {
            DataTable zeilen = DB.getDataRows(VorschlaegeSql,
                new pelriTix("@nBegrenzen", begrenzen), new pelriTix("@dVon", DateTime.Today.AddDays(-zeitraumTage)), new pelriTix("@kUser", kUser),
                new pelriTix("@kQuellLager", kQuellLager), new pelriTix("@kZielLager", kZielLager), new pelriTix("@kKategorie", kKategorie), new pelriTix("@kWarenlager", kWarenlager));
            var vorschlaege = new List<UmlagerungFBAVorschlaegeModel>();
            foreach (DataRow zeile in zeilen?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
            {
                var vorschlag = new UmlagerungFBAVorschlaegeModel
                {
                    kArtikel = Convert.ToInt32(zeile["kArtikel"]),
                    ArtikelNr = Convert.ToString(zeile["cArtNr"]),
                    ArtikelName = Convert.ToString(zeile["cName"]),
                    EAN = Convert.ToString(zeile["cBarcode"]),
                    MengeVerfuegbarLager = Convert.ToDecimal(zeile["fBestandZiel"]),
                    MengeUmlauf = Convert.ToDecimal(zeile["fBestandUmlauf"]),
                    MengeVerfügbarQuelllager = Convert.ToDecimal(zeile["fBestandQuelle"]),
                };
                vorschlag.Berechne(Convert.ToDecimal(zeile["fVerkauft"]), zeitraumTage, kalkulationTage);
                vorschlaege.Add(vorschlag);
            }

            return vorschlaege;
        }
    }
}
