/*
 * Holds the name and description of a media file in one language, keyed by the pair kMedienDatei
 * and kSprache given to the base.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMedienDateiSprache: Name und Beschreibung einer Mediendatei in einer Sprache.
    /// </summary>
    public class cylatroMediendateisprache : cylatroObject
    {
        public cylatroMediendateisprache()
            : base("tMedienDateiSprache", "kMedienDatei", "kSprache")
        {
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

        /// <summary>
        /// cylatroMediendateispracheList.FindAll reads these texts for every file at once, with no
        /// filter by file or language.
        /// </summary>
        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }
    }
}
