namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tAttributShop: ein Attribut, das an einen Shop geht.
    /// </summary>
    public partial class cylatroAttributshop : cylatroObject
    {
        public cylatroAttributshop()
            : base("tAttributShop", "kAttribut", "kShop")
        {
        }

        public int kAttribut
        {
            get { return getInt("kAttribut"); }
            set { set("kAttribut", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }
    }
}
