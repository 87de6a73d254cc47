/*
 * Maps one component row of a bill of materials: the article kArtikel with quantity fAnzahl under
 * the list key kStueckliste, and exposes the component's article as an object.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tStueckliste: eine Komponente (kArtikel, fAnzahl) der Stückliste kStueckliste.
    /// </summary>
    public partial class cylatroStueckliste : cylatroObject
    {
        /// <summary>
        /// kStueckliste and kArtikel are both passed as the key, so a component is addressed by
        /// list and article together.
        /// </summary>
        public cylatroStueckliste()
            : base("tStueckliste", "kStueckliste", "kArtikel")
        {
        }

        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kStueckliste
        {
            get { return getInt("kStueckliste"); }
            set { set("kStueckliste", value); }
        }

        /// <summary>Der Artikel der Komponente.</summary>
        public jallaZa Artikel
        {
            // Creates a new object on every read; keep it in a local variable when using it more
            // than once.
            get { return new jallaZa(kArtikel); }
        }
    }
}
