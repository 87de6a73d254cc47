namespace prireTec.classes.solsaTec.Ticketsystem
{
    /// <summary>
    /// Ein Datensatz aus Ticketsystem.tTicketLabel: ein Label (tLabel) an einem Ticket.
    /// </summary>
    public class cylatroTicketlabel : cylatroObject
    {
        public cylatroTicketlabel()
            : base("Ticketsystem.tTicketLabel", "kTicket", "kLabel")
        {
        }

        public int kTicket
        {
            get { return getInt("kTicket"); }
            set { set("kTicket", value); }
        }

        public int kLabel
        {
            get { return getInt("kLabel"); }
            set { set("kLabel", value); }
        }
    }
}
