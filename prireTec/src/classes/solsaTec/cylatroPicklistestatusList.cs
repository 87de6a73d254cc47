namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tPicklisteStatus.
    /// </summary>
    public class cylatroPicklistestatusList : cylatroObjectList<cylatroPicklistestatus>
    {
        /// <summary>Die Stände der Pickliste, der älteste zuerst.</summary>
        public static cylatroPicklistestatusList FindByPickliste(int kPickliste)
        {
            var lStatus = new cylatroPicklistestatusList();
            lStatus.fillListFromDB("SELECT * FROM tPicklisteStatus WHERE kPickliste = @kPickliste ORDER BY kPicklisteStatus", true,
                new pelriTix("@kPickliste", kPickliste));
            return lStatus;
        }
    }
}
