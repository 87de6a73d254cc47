/*
 * Maps one row of ebay_item2kombi, a variation combination of an eBay listing with its quantity,
 * onto typed properties. Each property reads and writes the column of the same name through the
 * base object's getters and set.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_item2kombi: eine Variationskombination eines eBay-Angebots mit ihrer Menge.
    /// </summary>
    public class cylatroEbay_item2kombi : cylatroObject
    {
        /// <summary>
        /// Two key columns are passed, so a record is identified by its listing together with its
        /// combination, not by a single column.
        /// </summary>
        public cylatroEbay_item2kombi()
            : base("ebay_item2kombi", "kItem", "kEigenschaftKombi")
        {
        }

        /// <summary>
        /// kItem links the row to its listing in ebay_item.
        /// </summary>
        public int kItem
        {
            get { return getInt("kItem"); }
            set { set("kItem", value); }
        }

        public int kEigenschaftKombi
        {
            get { return getInt("kEigenschaftKombi"); }
            set { set("kEigenschaftKombi", value); }
        }

        /// <summary>
        /// The quantity is read as a double, like the price columns.
        /// </summary>
        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        public double fPreis
        {
            get { return getDouble("fPreis"); }
            set { set("fPreis", value); }
        }

        public double fMaxAnzahl
        {
            get { return getDouble("fMaxAnzahl"); }
            set { set("fMaxAnzahl", value); }
        }

        public double fMinAnzahl
        {
            get { return getDouble("fMinAnzahl"); }
            set { set("fMinAnzahl", value); }
        }

        public string cEAN
        {
            get { return get("cEAN", true); }
            set { set("cEAN", value); }
        }

        public double fStreichPreis
        {
            get { return getDouble("fStreichPreis"); }
            set { set("fStreichPreis", value); }
        }

        public string cStreichPreisTyp
        {
            get { return get("cStreichPreisTyp", true); }
            set { set("cStreichPreisTyp", value); }
        }
    }
}
