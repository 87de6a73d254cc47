/*
 * Maps a tMedienDateiAttribut row, a name and a value for one media file in one language, to typed
 * properties.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMedienDateiAttribut: ein Attribut einer Mediendatei in einer Sprache.
    /// </summary>
    public class cylatroMediendateiattribut : cylatroObject
    {
        /// <summary>
        /// Unlike tMedienDateiSprache, the key is its own column kMedienDateiAttribut, so the key
        /// does not limit a file and language to one row.
        /// </summary>
        public cylatroMediendateiattribut()
            : base("tMedienDateiAttribut", "kMedienDateiAttribut")
        {
        }

        public int kMedienDateiAttribut
        {
            get { return getInt("kMedienDateiAttribut"); }
            set { set("kMedienDateiAttribut", value); }
        }

        public int kMedienDatei
        {
            get { return getInt("kMedienDatei"); }
            set { set("kMedienDatei", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cWert
        {
            get { return get("cWert", true); }
            set { set("cWert", value); }
        }
    }
}
