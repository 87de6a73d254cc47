namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tVersandArt.
    /// </summary>
    public partial class cylatroVersandart : cylatroVersandartBase
    {
        public int nEigeneVersandart
        {
            get { return getInt("nEigeneVersandart"); }
            set { set("nEigeneVersandart", value); }
        }
    }
}
