/*
 * Adds three integer columns to the delivery note record: the user, nFulfillment and the linked
 * supplier order. Each is read and written by column name through getInt and set.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferschein
    {
        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public int nFulfillment
        {
            get { return getInt("nFulfillment"); }
            set { set("nFulfillment", value); }
        }

        public int kLieferantenBestellung
        {
            get { return getInt("kLieferantenBestellung"); }
            set { set("kLieferantenBestellung", value); }
        }
    }
}
