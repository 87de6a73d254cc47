namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tRMStatus: ein Status, den eine Retourenposition haben kann, mit seinem Namen in der Standardsprache
    /// (tRMStatusSprache, cName).
    /// </summary>
    public partial class cylatroRmstatus : cylatroRmstatusBase
    {
        public cylatroRmstatus()
            : base("tRMStatus", "kRMStatus")
        {
        }

        public int kRMStatus
        {
            get { return getInt("kRMStatus"); }
            set { set("kRMStatus", value); }
        }

        /// <summary>Ob der Status angeboten wird (nAktiv = 1).</summary>
        public bool IstAktiv => getInt("nAktiv") == 1;

        public VisibleMode eSichtbarkeit => (VisibleMode)getInt("nSichtbarkeit");

        /// <summary>Der Name in der Standardsprache.</summary>
        public string StandardBezeichnung => get("cName", true);

        public override string ToString()
        {
            return StandardBezeichnung;
        }
    }
}
