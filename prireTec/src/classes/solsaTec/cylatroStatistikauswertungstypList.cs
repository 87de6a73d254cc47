namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tStatistikAuswertungstyp.
    /// </summary>
    public class cylatroStatistikauswertungstypList : cylatroObjectList<cylatroStatistikauswertungstyp>
    {
        /// <summary>Lädt alle Arten der Auswertung nach Name.</summary>
        public void getAllObjectsSorted()
        {
            fillListFromDB("SELECT * FROM tStatistikAuswertungstyp ORDER BY cName", true);
        }
    }
}
