namespace prireTec.classes.solsaTec
{
    public partial class cylatroLogistik
    {
        /// <summary>Ob der Logistiker der Standard ist (tLogistik.nStandard = 1, wie 034 die Spalte liest).</summary>
        public bool IstStandard
        {
            get { return getInt("nStandard") == 1; }
            set { set("nStandard", value ? 1 : 0); }
        }
    }
}
