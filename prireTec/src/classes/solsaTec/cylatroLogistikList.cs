namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLogistik.
    /// </summary>
    public class cylatroLogistikList : cylatroObjectList<cylatroLogistik>
    {

        /// <summary>Der Standard-Versanddienstleister (<see cref="cylatroLogistik.GetStandardLogistiker"/>); ohne einen ein leerer (kLogistik 0).</summary>
        public static cylatroLogistik StandardLogistiker
        {
            get
            {
                var oLogistik = new cylatroLogistik();
                int kLogistik = oLogistik.GetStandardLogistiker();
                if (kLogistik > 0)
                    oLogistik.fillFromDB(kLogistik);
                return oLogistik;
            }
        }

        public void fillAlleLogistiker()
        {
            fillListFromDB("SELECT * FROM tLogistik ORDER BY cName", true);
        }
    }
}
