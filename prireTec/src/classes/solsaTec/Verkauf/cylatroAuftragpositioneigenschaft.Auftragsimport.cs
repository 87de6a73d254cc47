/*
 * Further typed columns of a position variation row: the property and value keys with their names,
 * plus the net surcharge and the extra weight.
 */
namespace prireTec.classes.solsaTec.Verkauf
{
    public partial class cylatroAuftragpositioneigenschaft
    {
        public int kEigenschaft
        {
            get { return getInt("kEigenschaft"); }
            set { set("kEigenschaft", value); }
        }

        public int kEigenschaftWert
        {
            get { return getInt("kEigenschaftWert"); }
            set { set("kEigenschaftWert", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cWert
        {
            get { return get("cWert", true); }
            set { set("cWert", value); }
        }

        /// <summary>
        /// Read with getDouble, unlike the decimal prices on the position itself.
        /// </summary>
        public double fAufpreisNetto
        {
            get { return getDouble("fAufpreisNetto"); }
            set { set("fAufpreisNetto", value); }
        }

        /// <summary>
        /// Extra weight for the chosen value, also held as a double.
        /// </summary>
        public double fZusatzgewicht
        {
            get { return getDouble("fZusatzgewicht"); }
            set { set("fZusatzgewicht", value); }
        }
    }
}
