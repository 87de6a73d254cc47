/*
 * Adds the tFirma columns cLandISO and cUSTID to the company record as string properties, read
 * through get and written through set.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroFirma
    {
        public string cLandISO
        {
            get { return get("cLandISO", true); }
            set { set("cLandISO", value); }
        }

        public string cUSTID
        {
            get { return get("cUSTID", true); }
            set { set("cUSTID", value); }
        }
    }
}
