namespace prireTec.classes.solsaTec
{
    public partial class cylatroKundengruppe
    {
        /// <summary>Die Standard-Kundengruppe der Wawi (nStandard = 1).</summary>
        [System.ComponentModel.Browsable(false)]
        public bool IstStandard
        {
            get { return getInt("nStandard") == 1; }
            set { set("nStandard", value ? 1 : 0); }
        }
    }
}
