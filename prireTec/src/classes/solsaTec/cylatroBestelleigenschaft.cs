/*
 * Maps one row of tBestellEigenschaft, keyed by kBestellEigenschaft, onto three int properties.
 * These link an order line (kBestellpos) to a chosen property value (kEigenschaftWert).
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBestellEigenschaft: ein gewählter Eigenschaftswert (eine Variation) einer Auftragsposition.
    /// </summary>
    public partial class cylatroBestelleigenschaft : cylatroObject
    {
        /// <summary>
        /// The key is kBestellEigenschaft alone, not the order line, so one line can carry several
        /// rows.
        /// </summary>
        public cylatroBestelleigenschaft()
            : base("tBestellEigenschaft", "kBestellEigenschaft")
        {
        }

        public int kBestellEigenschaft
        {
            get { return getInt("kBestellEigenschaft"); }
            set { set("kBestellEigenschaft", value); }
        }

        public int kBestellpos
        {
            get { return getInt("kBestellpos"); }
            set { set("kBestellpos", value); }
        }

        public int kEigenschaftWert
        {
            get { return getInt("kEigenschaftWert"); }
            set { set("kEigenschaftWert", value); }
        }
    }
}
