using System.Collections;
using System.Data;

namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus tKonfiggruppe: eine Gruppe des Artikelkonfigurators.
    /// </summary>
    public class dbKonfiggruppe : cylatroObject
    {
        public dbKonfiggruppe()
            : base("tKonfiggruppe", "kKonfiggruppe")
        {
        }

        /// <summary>Der Name der Gruppe in der Standardsprache (tKonfiggruppeSprache).</summary>
        private const string NameJoin = "LEFT JOIN tKonfiggruppeSprache n ON n.kKonfiggruppe = g.kKonfiggruppe AND n.kSprache = (SELECT TOP 1 kSprache FROM tSpracheUsed WHERE nStandard = 1)";

        /// <summary>Der Name der Gruppe in der Standardsprache.</summary>
        public string Name
        {
            get { return get("cName", true); }
        }

        /// <summary>Der Kommentar der Gruppe.</summary>
        public string Kommentar
        {
            get { return get("cKommentar", true); }
        }

        /// <summary>Der Schlüssel der Gruppe (kKonfiggruppe).</summary>
        public int KonfigGruppeKey
        {
            get { return getInt("kKonfiggruppe"); }
        }

        /// <summary>Alle Konfiguratorgruppen (<paramref name="kArtikel"/> 0), sonst die dem Artikel zugeordneten (tArtikelKonfiggruppe).</summary>
        public ArrayList fetchAll(int kArtikel)
        {
            DataTable oZeilen = kArtikel == 0
                ? DB.getDataRows("SELECT g.*, n.cName FROM tKonfiggruppe g " + NameJoin + " ORDER BY g.kKonfiggruppe")
                : DB.getDataRows("SELECT g.*, n.cName FROM tKonfiggruppe g JOIN tArtikelKonfiggruppe a ON a.kKonfiggruppe = g.kKonfiggruppe " + NameJoin + " WHERE a.kArtikel = @kArtikel ORDER BY a.nSort",
                    new pelriTix("@kArtikel", kArtikel));
            var lGruppen = new ArrayList();
            foreach (DataRow oZeile in oZeilen.Rows)
            {
                var oGruppe = new dbKonfiggruppe();
                oGruppe.fillFromDataRow(oZeile);
                lGruppen.Add(oGruppe);
            }
            return lGruppen;
        }

        /// <summary>Ordnet alle Konfiguratorgruppen dem Shop zu, denen er noch fehlt.</summary>
        public void CopyGroupsToShop(int kShop)
        {
            DB.executeCommandSQL("INSERT INTO tKonfiggruppeShop (kKonfiggruppe, kShop) SELECT g.kKonfiggruppe, @kShop FROM tKonfiggruppe g " +
                "WHERE NOT EXISTS (SELECT 1 FROM tKonfiggruppeShop s WHERE s.kKonfiggruppe = g.kKonfiggruppe AND s.kShop = @kShop)",
                new pelriTix("@kShop", kShop));
        }

        /// <summary>Lädt die Gruppe <paramref name="kKonfiggruppe"/> mit ihrem Namen in der Standardsprache.</summary>
        public bool getFromDB(int kKonfiggruppe)
        {
            return fillFromDB("SELECT g.*, n.cName FROM tKonfiggruppe g " + NameJoin + " WHERE g.kKonfiggruppe = @kKonfiggruppe",
                new pelriTix("@kKonfiggruppe", kKonfiggruppe));
        }

        /// <summary>Die Namen und Beschreibungen der Gruppe je Sprache (tKonfiggruppeSprache: kSprache, cName, cBeschreibung).</summary>
        public DataTable getSprachen()
        {
            return DB.getDataRows("SELECT kSprache, cName, cBeschreibung FROM tKonfiggruppeSprache WHERE kKonfiggruppe = @kKonfiggruppe",
                new pelriTix("@kKonfiggruppe", getInt("kKonfiggruppe")));
        }

        /// <summary>Schreibt Namen und Beschreibung der Gruppe in der Sprache <paramref name="kSprache"/>, neu oder über die bisherigen.</summary>
        public void setSprache(int kSprache, string cName, string cBeschreibung)
        {
            DB.executeCommandSQL("IF EXISTS (SELECT 1 FROM tKonfiggruppeSprache WHERE kKonfiggruppe = @kKonfiggruppe AND kSprache = @kSprache) " +
                "UPDATE tKonfiggruppeSprache SET cName = @cName, cBeschreibung = @cBeschreibung WHERE kKonfiggruppe = @kKonfiggruppe AND kSprache = @kSprache " +
                "ELSE INSERT INTO tKonfiggruppeSprache (kKonfiggruppe, kSprache, cName, cBeschreibung) VALUES (@kKonfiggruppe, @kSprache, @cName, @cBeschreibung)",
                new pelriTix("@kKonfiggruppe", getInt("kKonfiggruppe")), new pelriTix("@kSprache", kSprache),
                new pelriTix("@cName", cName), new pelriTix("@cBeschreibung", cBeschreibung));
        }

        /// <summary>
        /// Löscht die Gruppe mit ihren Namen (tKonfiggruppeSprache) und ihren Zuordnungen zu Artikeln (tArtikelKonfiggruppe);
        /// ihre Komponenten und Shop-Verbindungen löschen die Aufrufer zuvor über deren Dienste.
        /// </summary>
        public void loeschen()
        {
            int kKonfiggruppe = getInt("kKonfiggruppe");
            DB.executeCommandSQL("DELETE FROM tKonfiggruppeSprache WHERE kKonfiggruppe = @kKonfiggruppe", new pelriTix("@kKonfiggruppe", kKonfiggruppe));
            DB.executeCommandSQL("DELETE FROM tArtikelKonfiggruppe WHERE kKonfiggruppe = @kKonfiggruppe", new pelriTix("@kKonfiggruppe", kKonfiggruppe));
            deleteInDB();
        }

        /// <summary>Wie <see cref="getFromDB(int)"/>; der Schalter der alten Aufrufe ändert daran nichts.</summary>
        public bool select(int kKonfiggruppe, bool bSchalter)
        {
            return getFromDB(kKonfiggruppe);
        }
    }
}
