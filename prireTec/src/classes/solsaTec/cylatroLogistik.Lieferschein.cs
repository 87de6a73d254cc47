namespace prireTec.classes.solsaTec
{
    public partial class cylatroLogistik
    {
        /// <summary>Der Standard-Versanddienstleister (tLogistik.nStandard = 1, wie 034 die Spalte liest); 0 ohne.</summary>
        public int GetStandardLogistiker()
        {
            return DB.getScalar<int>("SELECT ISNULL(MIN(kLogistik), 0) FROM tLogistik WHERE nStandard = 1");
        }
    }
}
