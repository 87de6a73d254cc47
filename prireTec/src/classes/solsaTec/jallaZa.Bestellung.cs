using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die manuelle Lieferantenbestellung am Artikel liest und beim Anlegen eines Artikels aus einer Freiposition setzt.
    /// </summary>
    public partial class jallaZa
    {
        /// <summary>Die Packeinheit des Artikels.</summary>
        public double fPackeinheit
        {
            get { return getDouble("fPackeinheit"); }
            set { set("fPackeinheit", value); }
        }

        /// <summary>1, wenn der Artikel gelöscht ist.</summary>
        public int nDelete
        {
            get { return getInt("nDelete"); }
            set { set("nDelete", value); }
        }

        /// <summary>Die Steuerklasse des Artikels (kSteuerklasse).</summary>
        public cylatroSteuerklasse Steuerklasse
        {
            get
            {
                var oSteuerklasse = new cylatroSteuerklasse();
                if (kSteuerklasse > 0)
                    oSteuerklasse.fillFromDB(kSteuerklasse);
                return oSteuerklasse;
            }
        }

        /// <summary>
        /// Nimmt die Werte ohne Inhalt aus dem Datensatz, damit ein neuer Artikel in den Spalten, die er nicht belegt, NULL (die Vorgabe
        /// der Tabelle) bekommt statt eines leeren Textes.
        /// </summary>
        public void SetDefinitionNull()
        {
            foreach (string cName in Members.Where(m => string.IsNullOrEmpty(m.Value.getWert())).Select(m => m.Key).ToList())
                unset(cName);
        }

        /// <summary>Merkt den Artikel als nicht bestellbar vor (nNichtBestellbar = 1): die Bestellvorschläge lassen ihn aus.</summary>
        public void setNichtBestellbar()
        {
            set("nNichtBestellbar", 1);
            DB.executeCommandSQL("UPDATE tArtikel SET nNichtBestellbar = 1 WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>Der Name des Artikels in der Sprache für die Plattform (tArtikelBeschreibung), sonst sein Name.</summary>
        public string GetArtikelNameSprache(int kSprache, int kPlattform)
        {
            string cName = DB.getScalar("SELECT TOP 1 cName FROM tArtikelBeschreibung WHERE kArtikel = @kArtikel AND kSprache = @kSprache AND kPlattform = @kPlattform ORDER BY kShop",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kSprache", kSprache), new pelriTix("@kPlattform", kPlattform));
            return string.IsNullOrEmpty(cName) ? this.cName : cName;
        }
    }
}
