namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tErloeskonten.
    /// </summary>
    public class cylatroErloeskontenList : cylatroObjectList<cylatroErloeskonten>
    {
        /// <summary>Alle Erlöskonten.</summary>
        public static cylatroErloeskontenList FindAll()
        {
            var lKonten = new cylatroErloeskontenList();
            lKonten.fillListFromDB("SELECT * FROM tErloeskonten", true);
            return lKonten;
        }
    }
}
