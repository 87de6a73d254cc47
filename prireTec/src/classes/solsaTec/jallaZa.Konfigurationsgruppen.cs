using System.Collections;
using prireTec.classes.solsaTecOLD;

namespace prireTec.classes.solsaTec
{
    public partial class jallaZa
    {
        /// <summary>Die Konfiguratorgruppen des Artikels in ihrer Reihenfolge (tArtikelKonfiggruppe).</summary>
        public ArrayList Konfigurationsgruppen
        {
            get { return new dbKonfiggruppe().fetchAll(kArtikel); }
        }

        /// <summary>Wahr, wenn der Artikel Komponente einer Konfiguratorgruppe ist (tKonfigitem).</summary>
        public bool isKonfiggruppenMember
        {
            get { return DB.getScalar("SELECT COUNT(*) FROM tKonfigitem WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel)) != "0"; }
        }
    }
}
