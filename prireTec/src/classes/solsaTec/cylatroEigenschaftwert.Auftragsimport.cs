/*
 * Exposes the text and numeric columns of a teigenschaftwert row that the order import uses. Each
 * is a typed property that directly reads or writes the column of the same name.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroEigenschaftwert
    {
        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cArtNr
        {
            get { return get("cArtNr", true); }
            set { set("cArtNr", value); }
        }

        public string cBarcode
        {
            get { return get("cBarcode", true); }
            set { set("cBarcode", value); }
        }

        /// <summary>
        /// fAufpreis in the offer-import part wraps this property, so both names change the same
        /// fAufpreisNetto column.
        /// </summary>
        public double fAufpreisNetto
        {
            get { return getDouble("fAufpreisNetto"); }
            set { set("fAufpreisNetto", value); }
        }

        public double fGewichtDiff
        {
            get { return getDouble("fGewichtDiff"); }
            set { set("fGewichtDiff", value); }
        }

        public double fLagerbestand
        {
            get { return getDouble("fLagerbestand"); }
            set { set("fLagerbestand", value); }
        }
    }
}
