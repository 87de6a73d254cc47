namespace prireTec.classes.solsaTec
{
    public partial class cylatroMerkmal
    {
        /// <summary>nGlobal als Zahl, wie der eBay-Angebotsimport es setzt (<see cref="IstGlobal"/>).</summary>
        public int nGlobal
        {
            get { return getInt("nGlobal"); }
            set { set("nGlobal", value); }
        }
    }
}
