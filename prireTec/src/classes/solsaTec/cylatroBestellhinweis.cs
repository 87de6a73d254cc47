/*
 * Maps one row of tbestellhinweis, keyed by kBestellHinweis, onto its key, the order it belongs to
 * (kBestellung) and the note text cText.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tbestellhinweis: ein Hinweis zu einer Bestellung.
    /// </summary>
    public partial class cylatroBestellhinweis : cylatroObject
    {
        /// <summary>
        /// Only kBestellHinweis is the key, so one kBestellung can have several notes.
        /// </summary>
        public cylatroBestellhinweis()
            : base("tbestellhinweis", "kBestellHinweis")
        {
        }

        public int kBestellHinweis
        {
            get { return getInt("kBestellHinweis"); }
            set { set("kBestellHinweis", value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        public string cText
        {
            get { return get("cText", true); }
            set { set("cText", value); }
        }
    }
}
