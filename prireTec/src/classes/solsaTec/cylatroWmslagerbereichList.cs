namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWMSLagerBereich.
    /// </summary>
    public class cylatroWmslagerbereichList : cylatroObjectList<cylatroWmslagerbereich>
    {
        /// <summary>Die Lagerbereiche des Lagers, nach Kürzel.</summary>
        public static cylatroWmslagerbereichList FindByWarenLager(int kWarenLager)
        {
            var lBereiche = new cylatroWmslagerbereichList();
            lBereiche.fillListFromDB("SELECT * FROM tWMSLagerBereich WHERE kWarenLager = @kWarenLager ORDER BY cKuerzel", true,
                new pelriTix("@kWarenLager", kWarenLager));
            return lBereiche;
        }
    }
}
