/*
 * Adds an int property over the kPicklistePos column to bririLia.
 */
namespace prireTec.classes.solsaTec
{
    public partial class bririLia
    {
        public int kPicklistePos
        {
            get { return getInt("kPicklistePos"); }
            set { set("kPicklistePos", value); }
        }
    }
}
