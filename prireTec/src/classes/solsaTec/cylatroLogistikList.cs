namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLogistik.
    /// </summary>
    public class cylatroLogistikList : cylatroObjectList<cylatroLogistik>
    {

        public void fillAlleLogistiker()
        {
            fillListFromDB("SELECT * FROM tLogistik ORDER BY cName", true);
        }
    }
}
