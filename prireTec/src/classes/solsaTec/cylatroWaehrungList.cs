namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWaehrung.
    /// </summary>
    public class cylatroWaehrungList : cylatroObjectList<cylatroWaehrung>
    {

        public void fillAllObjectsOrderByStandard()
        {
            fillListFromDB("SELECT * FROM tWaehrung ORDER BY nStandard DESC, cName", true);
        }
    }
}
