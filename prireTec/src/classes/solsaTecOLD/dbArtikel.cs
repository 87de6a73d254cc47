using System;
using System.Globalization;

namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus tArtikel, über den einzelne Spalten (etwa Preise) geschrieben werden.
    /// </summary>
    public class dbArtikel : cylatroObject
    {
        public dbArtikel()
            : base("tArtikel", "kArtikel")
        {
        }

        /// <summary>Lädt den Artikel <paramref name="kArtikel"/>.</summary>
        public bool holeArtikel(int kArtikel)
        {
            return fillFromDB(kArtikel);
        }

        /// <summary>Der Name des Artikels in der Standardsprache (tArtikelBeschreibung der Wawi, Plattform 1).</summary>
        public string cName
        {
            get
            {
                return DB.getScalar("SELECT TOP 1 cName FROM tArtikelBeschreibung WHERE kArtikel = @kArtikel AND kPlattform = 1 " +
                    "AND kSprache = (SELECT TOP 1 kSprache FROM tSpracheUsed WHERE nStandard = 1) ORDER BY kShop", new pelriTix("@kArtikel", getInt("kArtikel")));
            }
        }

        /// <summary>Der Brutto-Verkaufspreis (fVKBrutto).</summary>
        public double VKBrutto
        {
            get { return getDouble("fVKBrutto"); }
        }

        /// <summary>
        /// Der Netto-Preis des Artikels, den eine Komponente des Konfigurators für die Kundengruppe im Shop übernimmt. Keine
        /// Datei hält eine Regel für Kundengruppe und Shop; es ist die einfachste, die die Aufrufer ergeben: der
        /// Netto-Verkaufspreis (fVKNetto), wie ihn auch <see cref="dbKonfigitem.getPreis"/> nimmt.
        /// </summary>
        public double GetKonfiguratorPreis(int kShop, int kKundengruppe)
        {
            return getDouble("fVKNetto");
        }

        /// <summary>Wahr, wenn der Artikel Variationen hat (tEigenschaft).</summary>
        public bool hatVariationen()
        {
            return DB.getScalar("SELECT COUNT(*) FROM tEigenschaft WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", getInt("kArtikel"))) != "0";
        }

        /// <summary>Wahr, wenn der Artikel Komponente einer Konfiguratorgruppe ist (tKonfigitem).</summary>
        public bool isKonfiggruppenMember()
        {
            return DB.getScalar("SELECT COUNT(*) FROM tKonfigitem WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", getInt("kArtikel"))) != "0";
        }

        /// <summary>Wahr beim Vater einer Variationskombination (nIstVater = 1).</summary>
        public bool isVater()
        {
            return getInt("nIstVater") == 1;
        }

        /// <summary>
        /// Der höchste Kategorierabatt des Artikels für die Kundengruppe im Shop (tKategorieRabatt über die Kategorien
        /// des Artikels), 0 ohne einen.
        /// </summary>
        public double gibKategorieRabatt(int kKundengruppe, int kShop)
        {
            string cRabatt = DB.getScalar("SELECT TOP 1 r.fRabatt FROM tKategorieRabatt r JOIN tKategorieArtikel a ON a.kKategorie = r.kKategorie " +
                "WHERE a.kArtikel = @kArtikel AND r.kKundenGruppe = @kKundenGruppe AND r.kShop = @kShop ORDER BY r.fRabatt DESC",
                new pelriTix("@kArtikel", getInt("kArtikel")), new pelriTix("@kKundenGruppe", kKundengruppe), new pelriTix("@kShop", kShop));
            return string.IsNullOrEmpty(cRabatt) ? 0 : Convert.ToDouble(cRabatt, CultureInfo.CurrentCulture);
        }
    }
}
