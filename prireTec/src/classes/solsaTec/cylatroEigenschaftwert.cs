/*
 * Core of the partial class for a teigenschaftwert row. The row is identified by kEigenschaftWert
 * alone, and kEigenschaft links it to its variation.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus teigenschaftwert: ein Wert einer Variation eines Artikels.
    /// </summary>
    public partial class cylatroEigenschaftwert : cylatroObject
    {
        public cylatroEigenschaftwert()
            : base("teigenschaftwert", "kEigenschaftWert")
        {
        }

        public int kEigenschaftWert
        {
            get { return getInt("kEigenschaftWert"); }
            set { set("kEigenschaftWert", value); }
        }

        /// <summary>
        /// The Eigenschaft property and FindByEigenschaft both look rows up by this column.
        /// </summary>
        public int kEigenschaft
        {
            get { return getInt("kEigenschaft"); }
            set { set("kEigenschaft", value); }
        }
    }
}
