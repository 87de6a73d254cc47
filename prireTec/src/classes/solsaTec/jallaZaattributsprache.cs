using prireTec.classes.ConnectorClasses.Interfaces;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelAttributSprache: der Wert eines Attributs eines Artikels in einer Sprache
    /// (0: für alle Sprachen).
    /// </summary>
    public class jallaZaattributsprache : cylatroObject, IAttributSprache
    {
        public jallaZaattributsprache()
            : base("tArtikelAttributSprache", "kArtikelAttribut", "kSprache")
        {
        }

        public int kArtikelAttribut
        {
            get { return getInt("kArtikelAttribut"); }
            set { set("kArtikelAttribut", value); }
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

        /// <summary>Der Schlüssel des Attributs des Artikels (<see cref="kArtikelAttribut"/>).</summary>
        public int Key
        {
            get { return kArtikelAttribut; }
            set { kArtikelAttribut = value; }
        }
    }
}
