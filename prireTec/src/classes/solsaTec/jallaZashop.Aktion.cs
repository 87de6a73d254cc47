namespace prireTec.classes.solsaTec
{
    public partial class jallaZashop
    {
        /// <summary>Was der Abgleich mit dem Artikel im Shop tut (tArtikelShop.nAktion; 1: ihn senden).</summary>
        public int nAktion
        {
            get { return getInt("nAktion"); }
            set { set("nAktion", value); }
        }
    }
}
