namespace prireTec.classes.solsaTec
{
    public partial class ixdaZa
    {
        /// <summary>Die Tage, in denen Skonto gilt (tZahlungsart.nSkontoZeitraum).</summary>
        public int nSkontoZeitraum
        {
            get { return getInt("nSkontoZeitraum"); }
            set { set("nSkontoZeitraum", value); }
        }

        /// <summary>Der Skonto in Prozent (tZahlungsart.fSkontoWert).</summary>
        public double fSkontoWert
        {
            get { return getDouble("fSkontoWert"); }
            set { set("fSkontoWert", value); }
        }
    }
}
