/*
 * Maps one tXSellGruppe row, keyed by group and language together, so one group has one row per
 * kSprache. ToString yields the name, so a group shows as its cName wherever it is turned into
 * text.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tXSellGruppe: eine Cross-Selling-Gruppe in einer Sprache.
    /// </summary>
    public partial class cylatroXsellgruppe : cylatroObject
    {
        /// <summary>
        /// Passing kSprache as a second key column means kXSellGruppe alone does not pick out a
        /// row.
        /// </summary>
        public cylatroXsellgruppe()
            : base("tXSellGruppe", "kXSellGruppe", "kSprache")
        {
        }

        public int kXSellGruppe
        {
            get { return getInt("kXSellGruppe"); }
            set { set("kXSellGruppe", value); }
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

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        public override string ToString()
        {
            return cName;
        }
    }
}
