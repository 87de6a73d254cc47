using prireTec.classes.ConnectorClasses.Interfaces;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKategorieAttributSprache: der Wert eines Attributs einer Kategorie in einer Sprache
    /// (0: für alle Sprachen).
    /// </summary>
    public class cylatroKategorieattributsprache : cylatroObject, IAttributSprache
    {
        public cylatroKategorieattributsprache()
            : base("tKategorieAttributSprache", "kKategorieAttribut", "kSprache")
        {
        }

        public int kKategorieAttribut
        {
            get { return getInt("kKategorieAttribut"); }
            set { set("kKategorieAttribut", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public string cWertVarchar
        {
            get { return get("cWertVarchar", true); }
            set { set("cWertVarchar", value); }
        }

        /// <summary>Der Schlüssel des Attributs der Kategorie (<see cref="kKategorieAttribut"/>).</summary>
        public int Key
        {
            get { return kKategorieAttribut; }
            set { kKategorieAttribut = value; }
        }
    }
}
