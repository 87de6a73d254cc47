/*
 * Maps a tMedienDatei row to typed properties. The shop rows of a file refer to it through
 * kMedienDatei, which is the key that cylatroMediendateishopList.FindByMedienDatei passes.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMedienDatei: eine Mediendatei eines Artikels (Pfad oder Adresse, Art, Stelle).
    /// </summary>
    public class cylatroMediendatei : cylatroObject
    {
        public cylatroMediendatei()
            : base("tMedienDatei", "kMedienDatei")
        {
        }

        public int kMedienDatei
        {
            get { return getInt("kMedienDatei"); }
            set { set("kMedienDatei", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>
        /// Path and address are separate columns, and nothing here requires that only one of them
        /// is filled.
        /// </summary>
        public string cPfad
        {
            get { return get("cPfad", true); }
            set { set("cPfad", value); }
        }

        public string cURL
        {
            get { return get("cURL", true); }
            set { set("cURL", value); }
        }

        public string cKategorie
        {
            get { return get("cKategorie", true); }
            set { set("cKategorie", value); }
        }

        public string cTyp
        {
            get { return get("cTyp", true); }
            set { set("cTyp", value); }
        }

        /// <summary>
        /// This is a stored order value, but cylatroMediendateiList.FindAll loads the table without
        /// ORDER BY, so rows come back unsorted by it.
        /// </summary>
        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }
    }
}
