/*
 * Maps one row of Amazon.tRetourPosGutschriftMapping; the base gets both columns after the table
 * name, so a row is named by the return position and the credit note together.
 */
namespace prireTec.classes.solsaTec.Amazon
{
    /// <summary>
    /// Ein Datensatz aus Amazon.tRetourPosGutschriftMapping: welche Gutschrift zu welcher Amazon-Retourenposition gehört.
    /// </summary>
    public partial class cylatroRetourposgutschriftmapping : cylatroObject
    {
        public cylatroRetourposgutschriftmapping()
            : base("Amazon.tRetourPosGutschriftMapping", "kAmazonRetourPos", "kGutschrift")
        {
        }

        public int kAmazonRetourPos
        {
            get { return getInt("kAmazonRetourPos"); }
            set { set("kAmazonRetourPos", value); }
        }

        public int kGutschrift
        {
            get { return getInt("kGutschrift"); }
            set { set("kGutschrift", value); }
        }
    }
}
