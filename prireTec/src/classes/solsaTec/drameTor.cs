/*
 * Binds the tShop row class to table tShop with key kShop; the other partial parts add further
 * columns.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tShop.
    /// </summary>
    public partial class drameTor : drameTorBase
    {
        public drameTor()
            : base("tShop", "kShop")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
