/*
 * Maps a tMerkmalWertSprache row, the texts of one characteristic value in one language, onto
 * string properties; cylatroMerkmalwert.MerkmalWertSprachen collects these rows for each value.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMerkmalWertSprache: der Text eines Merkmalwerts in einer Sprache mit seiner Beschreibung und
    /// seinen Meta-Angaben.
    /// </summary>
    public partial class cylatroMerkmalwertsprache : cylatroObject
    {
        /// <summary>
        /// A row is identified by kMerkmalWert together with kSprache, so the texts of one value in
        /// several languages are separate rows.
        /// </summary>
        public cylatroMerkmalwertsprache()
            : base("tMerkmalWertSprache", "kMerkmalWert", "kSprache")
        {
        }

        /// <summary>
        /// This is the column that cylatroMerkmalwertspracheList.FindByMerkmalWert filters on to
        /// gather every language of a value.
        /// </summary>
        public int kMerkmalWert
        {
            get { return getInt("kMerkmalWert"); }
            set { set("kMerkmalWert", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        /// <summary>
        /// This is the text that FindByWertUndSprache compares with its cWert argument.
        /// </summary>
        public string cWert
        {
            get { return get("cWert", true); }
            set { set("cWert", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        public string cMetaTitle
        {
            get { return get("cMetaTitle", true); }
            set { set("cMetaTitle", value); }
        }

        public string cMetaKeywords
        {
            get { return get("cMetaKeywords", true); }
            set { set("cMetaKeywords", value); }
        }

        public string cMetaDescription
        {
            get { return get("cMetaDescription", true); }
            set { set("cMetaDescription", value); }
        }
    }
}
