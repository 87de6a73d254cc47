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

        /// <summary>Alle Konfiguratorgruppen (<paramref name="kArtikel"/> 0), sonst die dem Artikel zugeordneten (tArtikelKonfiggruppe).</summary>
        public ArrayList fetchAll(int kArtikel)
        {
            DataTable oZeilen = kArtikel == 0
                ? DB.getDataRows("SELECT * FROM tKonfiggruppe ORDER BY kKonfiggruppe")
                : DB.getDataRows("SELECT g.* FROM tKonfiggruppe g JOIN tArtikelKonfiggruppe a ON a.kKonfiggruppe = g.kKonfiggruppe WHERE a.kArtikel = @kArtikel ORDER BY a.nSort",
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
    }
}
