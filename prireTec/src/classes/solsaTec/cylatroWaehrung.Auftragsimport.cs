/*
 * Adds the integer key column kWaehrung to the currency record.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroWaehrung
    {
        public int kWaehrung
        {
            get { return getInt("kWaehrung"); }
            set { set("kWaehrung", value); }
        }
    }
}
