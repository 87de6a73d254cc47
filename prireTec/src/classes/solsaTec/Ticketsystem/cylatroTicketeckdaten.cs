namespace prireTec.classes.solsaTec.Ticketsystem
{
    /// <summary>
    /// Ein Datensatz aus Ticketsystem.tTicketEckdaten: die Eckdaten eines Tickets, eine Zeile je Ticket.
    /// </summary>
    public class cylatroTicketeckdaten : cylatroObject
    {
        public cylatroTicketeckdaten()
            : base("Ticketsystem.tTicketEckdaten", "kTicket")
        {
        }

        public int kTicket
        {
            get { return getInt("kTicket"); }
            set { set("kTicket", value); }
        }

        /// <summary>Der Titel der ersten Nachricht des Tickets.</summary>
        public string cTitelErsteNachricht
        {
            get { return get("cTitelErsteNachricht", true); }
            set { set("cTitelErsteNachricht", value); }
        }
    }
}
