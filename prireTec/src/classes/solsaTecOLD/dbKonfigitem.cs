using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus tKonfigitem: eine Komponente einer Konfiguratorgruppe, mit ihrem Namen in einer Sprache
    /// (tKonfigitemsprache) und der Steuerklasse ihres Artikels.
    /// </summary>
    public class dbKonfigitem : cylatroObject
    {
        public dbKonfigitem()
            : base("tKonfigitem", "kKonfigitem")
        {
        }

        /// <summary>Die Komponente mit dem Namen in der Sprache @kSprache (oder dem ihres Artikels) und der Steuerklasse des Artikels.</summary>
        private const string Abfrage = "SELECT i.*, n.cName, ab.cName AS cArtikelName, a.kSteuerklasse, a.fVKNetto AS fArtikelVKNetto FROM tKonfigitem i " +
            "LEFT JOIN tKonfigitemsprache n ON n.kKonfigitem = i.kKonfigitem AND n.kSprache = @kSprache " +
            "LEFT JOIN tArtikel a ON a.kArtikel = i.kArtikel " +
            "LEFT JOIN tArtikelBeschreibung ab ON ab.kArtikel = i.kArtikel AND ab.kSprache = @kSprache AND ab.kPlattform = 1 ";

        /// <summary>Lädt die Komponente <paramref name="kKonfigitem"/> mit ihrem Namen in der Sprache <paramref name="kSprache"/>.</summary>
        public bool getFromDB(int kKonfigitem, int kSprache)
        {
            return fillFromDB(Abfrage + "WHERE i.kKonfigitem = @kKonfigitem", new pelriTix("@kSprache", kSprache), new pelriTix("@kKonfigitem", kKonfigitem));
        }

        /// <summary>Die Komponenten der Gruppe in ihrer Reihenfolge (nSort), mit ihren Namen in der Sprache <paramref name="kSprache"/>.</summary>
        public List<dbKonfigitem> fetchAll(int kKonfiggruppe, int kSprache)
        {
            DataTable oZeilen = DB.getDataRows(Abfrage + "WHERE i.kKonfiggruppe = @kKonfiggruppe ORDER BY i.nSort, i.kKonfigitem",
                new pelriTix("@kSprache", kSprache), new pelriTix("@kKonfiggruppe", kKonfiggruppe));
            var lKomponenten = new List<dbKonfigitem>();
            foreach (DataRow oZeile in oZeilen.Rows)
            {
                var oKomponente = new dbKonfigitem();
                oKomponente.fillFromDataRow(oZeile);
                lKomponenten.Add(oKomponente);
            }
            return lKomponenten;
        }

        /// <summary>Lädt die Zeile von tKonfigitem, deren Spalte <paramref name="cSpalte"/> den Wert hat.</summary>
        public bool select(string cSpalte, int nWert)
        {
            return fillFromDB("SELECT * FROM tKonfigitem WHERE [" + cSpalte + "] = @nWert", new pelriTix("@nWert", nWert));
        }

        /// <summary>Schreibt die Werte in die geladene Zeile; der Schalter der alten Aufrufe ändert daran nichts.</summary>
        public int update(bool bSchalter)
        {
            return updateInDB();
        }

        /// <summary>Schreibt die Werte als neue Zeile und gibt den neuen Schlüssel zurück (mit <paramref name="bIdentityZurueck"/>, sonst 0).</summary>
        public int insert(bool bIdentityZurueck)
        {
            int kKonfigitem = insertInDB();
            return bIdentityZurueck ? kKonfigitem : 0;
        }

        /// <summary>Der Wert als Wahrheitswert (1, True oder Y).</summary>
        public bool getBool(string cSpalte)
        {
            string cWert = get(cSpalte, true);
            return cWert == "1" || cWert == "Y" || string.Equals(cWert, bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Der Name der Komponente in der geladenen Sprache; eine Komponente, die den Namen ihres Artikels trägt (bName,
        /// ohne eigene Namen in tKonfigitemsprache), heißt wie ihr Artikel.
        /// </summary>
        public string getName()
        {
            string cName = get("cName", true);
            return string.IsNullOrEmpty(cName) ? get("cArtikelName", true) : cName;
        }

        /// <summary>Die Steuerklasse des Artikels der Komponente.</summary>
        public int getSteuerklasse()
        {
            return getInt("kSteuerklasse");
        }

        /// <summary>
        /// Der Nettopreis der Komponente für die Kundengruppe im Shop: mit eigenem Preis (bPreis) der aus
        /// tKonfigitempreis (erst der des Shops, dann der der Warenwirtschaft, Shop 0), sonst der des Artikels. Ist die
        /// Komponente rabattierbar (bRabatt) und <paramref name="bRabattierbar"/> wahr, mindert ihn der Rabatt der
        /// Kundengruppe.
        /// </summary>
        public double getPreis(int kKundengruppe, int kShop, bool bRabattierbar)
        {
            double fPreis = getDouble("fArtikelVKNetto");
            if (getInt("bPreis") == 1)
            {
                string cPreis = DB.getScalar("SELECT TOP 1 fPreis FROM tKonfigitempreis WHERE kKonfigitem = @kKonfigitem AND kKundengruppe = @kKundengruppe " +
                    "AND kShop IN (0, @kShop) ORDER BY kShop DESC",
                    new pelriTix("@kKonfigitem", getInt("kKonfigitem")), new pelriTix("@kKundengruppe", kKundengruppe), new pelriTix("@kShop", kShop));
                if (!string.IsNullOrEmpty(cPreis))
                {
                    fPreis = Convert.ToDouble(cPreis, CultureInfo.CurrentCulture);
                }
            }
            if (bRabattierbar && getInt("bRabatt") == 1)
            {
                string cRabatt = DB.getScalar("SELECT fRabatt FROM tKundenGruppe WHERE kKundenGruppe = @kKundenGruppe", new pelriTix("@kKundenGruppe", kKundengruppe));
                if (!string.IsNullOrEmpty(cRabatt))
                {
                    fPreis *= (100 - Convert.ToDouble(cRabatt, CultureInfo.CurrentCulture)) / 100;
                }
            }
            return fPreis;
        }
    }
}
