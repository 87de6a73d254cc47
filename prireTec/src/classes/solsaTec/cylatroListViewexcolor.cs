/*
 * Maps a tListViewExColor row keyed by kListViewExColor, where every column property is a thin
 * getter and setter over the base record's get, getInt and set. The string literal, not the
 * property name, picks the column, so renaming a property is harmless but changing a literal moves
 * it to another column. SubColors is the only member outside the row; it is created once with the
 * object and has no setter.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tListViewExColor.
    /// </summary>
    public partial class cylatroListViewexcolor : cylatroObject
    {
        /// <summary>
        /// Table and key column names go to the base, which every getter and setter below relies
        /// on.
        /// </summary>
        public cylatroListViewexcolor()
            : base("tListViewExColor", "kListViewExColor")
        {
        }

        public string cRGB
        {
            get { return get("cRGB", true); }
            set { set("cRGB", value); }
        }

        public string cRechnername
        {
            get { return get("cRechnername", true); }
            set { set("cRechnername", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public int kBenutzerAdmin
        {
            get { return getInt("kBenutzerAdmin"); }
            set { set("kBenutzerAdmin", value); }
        }

        public int kListViewExColor
        {
            get { return getInt("kListViewExColor"); }
            set { set("kListViewExColor", value); }
        }

        public int nColorID
        {
            get { return getInt("nColorID"); }
            set { set("nColorID", value); }
        }

        public int nListViewID
        {
            get { return getInt("nListViewID"); }
            set { set("nListViewID", value); }
        }

        public int nSubColorID
        {
            get { return getInt("nSubColorID"); }
            set { set("nSubColorID", value); }
        }

        /// <summary>Die Unterfarben, die beim Speichern je eine Zeile werden.</summary>
        public cylatroObjectList<cylatroObject> SubColors { get; } = new cylatroObjectList<cylatroObject>();
    }
}
