namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tDownloadShop: ein Download in einem Shop.
    /// </summary>
    public class cylatroDownloadshop : cylatroObject
    {
        public cylatroDownloadshop()
            : base("tDownloadShop", "kDownload", "kShop")
        {
        }

        public int kDownload
        {
            get { return getInt("kDownload"); }
            set { set("kDownload", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }
    }
}
