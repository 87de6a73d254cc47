/*
 * Maps nAktiv to a bool: nonzero reads true, and writing stores 1 or 0.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroText
    {
        public bool IstAktiv
        {
            get { return getInt("nAktiv") != 0; }
            set { set("nAktiv", value ? 1 : 0); }
        }
    }
}
