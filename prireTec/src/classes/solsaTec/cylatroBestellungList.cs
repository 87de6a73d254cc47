namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tBestellung.
    /// </summary>
    public class cylatroBestellungList : cylatroObjectList<cylatroBestellung>
    {
        /// <summary>Füllt die Liste mit den Aufträgen, die auf der Pickliste stehen.</summary>
        public void getBestellungenFromPickliste(int kPickliste)
        {
            fillListFromDB("SELECT * FROM tBestellung WHERE kBestellung IN (SELECT kBestellung FROM tPicklistePos WHERE kPickliste = @kPickliste)", true,
                new pelriTix("@kPickliste", kPickliste));
        }
    }
}
