/*
 * Holds the print text, note and remark of one order in Verkauf.tAuftragText, whose row is keyed
 * directly by the order's kAuftrag.
 */
namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Ein Datensatz aus Verkauf.tAuftragText: der Drucktext, der Hinweis und die Anmerkung eines Auftrags.
    /// </summary>
    public partial class cylatroAuftragtext : cylatroObject
    {
        /// <summary>
        /// The order key itself serves as this record's key, so there is no separate text key.
        /// </summary>
        public cylatroAuftragtext()
            : base("Verkauf.tAuftragText", "kAuftrag")
        {
        }

        public int kAuftrag
        {
            get { return getInt("kAuftrag"); }
            set { set("kAuftrag", value); }
        }

        public string cDrucktext
        {
            get { return get("cDrucktext", true); }
            set { set("cDrucktext", value); }
        }

        /// <summary>
        /// Separate from cHinweis on the order position, which lives in Verkauf.tAuftragPosition.
        /// </summary>
        public string cHinweis
        {
            get { return get("cHinweis", true); }
            set { set("cHinweis", value); }
        }

        public string cAnmerkung
        {
            get { return get("cAnmerkung", true); }
            set { set("cAnmerkung", value); }
        }
    }
}
