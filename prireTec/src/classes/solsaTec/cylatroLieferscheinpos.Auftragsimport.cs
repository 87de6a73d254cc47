/*
 * Adds three tLieferscheinPos columns to the position: kLieferschein, from which Lieferschein
 * loads the note, fAnzahl as a double, and the text cHinweis.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferscheinpos
    {
        public int kLieferschein
        {
            get { return getInt("kLieferschein"); }
            set { set("kLieferschein", value); }
        }

        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        public string cHinweis
        {
            get { return get("cHinweis", true); }
            set { set("cHinweis", value); }
        }
    }
}
