namespace prireTec.classes.solsaTec.Ticketsystem
{
    /// <summary>
    /// Eine Liste von Datensätzen aus Ticketsystem.tTicketLabel.
    /// </summary>
    public class cylatroTicketlabelList : cylatroObjectList<cylatroTicketlabel>
    {
        /// <summary>Die Labels des Tickets mit dem Schlüssel.</summary>
        public static cylatroTicketlabelList FindByTicket(int kTicket)
        {
            var lListe = new cylatroTicketlabelList();
            lListe.fillListFromDB("SELECT * FROM Ticketsystem.tTicketLabel WHERE kTicket = @kTicket", true, new pelriTix("@kTicket", kTicket));
            return lListe;
        }

        /// <summary>Löscht jede Zuordnung der Liste aus ihrer Tabelle.</summary>
        public void deleteInDB()
        {
            deleteInDB(false);
        }
    }
}
