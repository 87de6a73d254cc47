/*
 * Adds the customer's language key and customer-group key as integer properties over the kSprache
 * and kKundenGruppe fields.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroKunde
    {
        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public int kKundenGruppe
        {
            get { return getInt("kKundenGruppe"); }
            set { set("kKundenGruppe", value); }
        }
    }
}
