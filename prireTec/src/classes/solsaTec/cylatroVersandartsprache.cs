/*
 * Maps one tVersandArtSprache row, which holds the name, order text and print text of a Versandart
 * in one language. The row is identified by the column pair kVersandArt and kSprache given to the
 * base constructor. The properties read and write these columns through the base get/set, and Save
 * writes the row back with saveInDB.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Name, Auftrags- und Rechnungstext einer Versandart in einer Sprache (tVersandArtSprache).
    /// </summary>
    public class cylatroVersandartsprache : cylatroObject
    {
        public cylatroVersandartsprache()
            : base("tVersandArtSprache", "kVersandArt", "kSprache")
        {
        }

        public int kVersandart
        {
            // The property is spelled kVersandart, but the column it reads and writes is
            // kVersandArt.
            get { return getInt("kVersandArt"); }
            set { set("kVersandArt", value); }
        }

        /// <summary>Die Versandart, deren Name dies ist.</summary>
        public cylatroVersandart Versandart => new cylatroVersandart(kVersandart);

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

        public string cAuftragsText
        {
            get { return get("cAuftragsText", true); }
            set { set("cAuftragsText", value); }
        }

        public string cDruckText
        {
            get { return get("cDruckText", true); }
            set { set("cDruckText", value); }
        }

        public void Save()
        {
            saveInDB();
        }
    }
}
