namespace prireTec.classes.solsaTec.Ticketsystem
{
    /// <summary>
    /// Eine Liste von Datensätzen aus Ticketsystem.tTicketEckdaten.
    /// </summary>
    public class cylatroTicketeckdatenList : cylatroObjectList<cylatroTicketeckdaten>
    {
        /// <summary>Die Eckdaten des Tickets mit dem Schlüssel.</summary>
        public static cylatroTicketeckdatenList FindByTicket(int kTicket)
        {
            var lListe = new cylatroTicketeckdatenList();
            lListe.fillListFromDB("SELECT * FROM Ticketsystem.tTicketEckdaten WHERE kTicket = @kTicket", true, new pelriTix("@kTicket", kTicket));
            return lListe;
        }
    }
}
