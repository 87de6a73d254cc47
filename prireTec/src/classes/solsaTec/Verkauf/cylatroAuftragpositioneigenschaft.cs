/*
 * Maps one row of Verkauf.tAuftragPositionEigenschaft, keyed by kAuftragPositionEigenschaft, to a
 * variation of an order position.
 */
namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Ein Datensatz aus Verkauf.tAuftragPositionEigenschaft: eine Variation (Eigenschaft und Wert) einer Auftragsposition.
    /// </summary>
    public partial class cylatroAuftragpositioneigenschaft : cylatroObject
    {
        /// <summary>
        /// Binds the record to its table and its single key column before any column is read or
        /// written.
        /// </summary>
        public cylatroAuftragpositioneigenschaft()
            : base("Verkauf.tAuftragPositionEigenschaft", "kAuftragPositionEigenschaft")
        {
        }

        public int kAuftragPositionEigenschaft
        {
            get { return getInt("kAuftragPositionEigenschaft"); }
            set { set("kAuftragPositionEigenschaft", value); }
        }

        /// <summary>
        /// The owning position; VariationenIntern selects rows on this column.
        /// </summary>
        public int kAuftragPosition
        {
            get { return getInt("kAuftragPosition"); }
            set { set("kAuftragPosition", value); }
        }
    }
}
