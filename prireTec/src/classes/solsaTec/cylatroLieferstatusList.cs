namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferStatus.
    /// </summary>
    public class cylatroLieferstatusList : cylatroObjectList<cylatroLieferstatus>
    {
        /// <summary>Alle Lieferstatus in allen Sprachen.</summary>
        public static cylatroLieferstatusList FindAll()
        {
            var lStatus = new cylatroLieferstatusList();
            lStatus.fillListFromDB("SELECT * FROM tLieferStatus", true);
            return lStatus;
        }
    }
}
