/*
 * Adds the cISO column and the nStandard flag to the tSpracheUsed record; any nonzero stored flag
 * reads as true.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroSpracheused
    {
        public string cISO
        {
            get { return get("cISO", true); }
            set { set("cISO", value); }
        }

        public bool IstStandard
        {
            get { return getInt("nStandard") != 0; }
            set { set("nStandard", value ? 1 : 0); }
        }
    }
}
