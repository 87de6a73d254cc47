/*
 * Maps one tVersandklasse row keyed by kVersandklasse and exposes its key and name through the
 * base class's column accessors. ToString returns cName, so the object shows by name wherever it
 * is rendered as text.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Versandklasse der Artikel (tVersandklasse).
    /// </summary>
    public class cylatroVersandklasse : cylatroObject
    {
        public cylatroVersandklasse()
            : base("tVersandklasse", "kVersandklasse")
        {
        }

        public int kVersandklasse
        {
            get { return getInt("kVersandklasse"); }
            set { set("kVersandklasse", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public override string ToString()
        {
            return cName;
        }
    }
}
