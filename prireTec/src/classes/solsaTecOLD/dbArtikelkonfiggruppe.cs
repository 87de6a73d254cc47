using System.Collections;
using System.Data;

namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus tArtikelKonfiggruppe: eine Konfiguratorgruppe eines Artikels an ihrer Stelle (nSort).
    /// </summary>
    public class dbArtikelkonfiggruppe : cylatroObject
    {
        public dbArtikelkonfiggruppe()
            : base("tArtikelKonfiggruppe", "kArtikel", "kKonfiggruppe")
        {
        }

        /// <summary>
        /// Die Gruppen des Artikels in ihrer Reihenfolge; mit <paramref name="kKonfiggruppe"/> ungleich 0 nur diese.
        /// </summary>
        public ArrayList fetchAll(int kArtikel, int kKonfiggruppe)
        {
            DataTable oZeilen = DB.getDataRows("SELECT * FROM tArtikelKonfiggruppe WHERE kArtikel = @kArtikel " +
                "AND (@kKonfiggruppe = 0 OR kKonfiggruppe = @kKonfiggruppe) ORDER BY nSort",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kKonfiggruppe", kKonfiggruppe));
            var lZuordnungen = new ArrayList();
            foreach (DataRow oZeile in oZeilen.Rows)
            {
                var oZuordnung = new dbArtikelkonfiggruppe();
                oZuordnung.fillFromDataRow(oZeile);
                lZuordnungen.Add(oZuordnung);
            }
            return lZuordnungen;
        }

        /// <summary>Entfernt alle Gruppen des Artikels.</summary>
        public void deleteAll(int kArtikel)
        {
            DB.executeCommandSQL("DELETE FROM tArtikelKonfiggruppe WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>
        /// Schreibt die gesetzten Werte als neue Zeile (der Schlüssel kommt aus kArtikel und kKonfiggruppe); der Schalter
        /// der alten Aufrufe ändert daran nichts.
        /// </summary>
        public int insert(bool bSchalter)
        {
            return insertInDB();
        }
    }
}
