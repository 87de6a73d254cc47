namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was der Lagerplatz-Proxy der Vorlagen liest (001 Models/PropertyProxy/WMS/WarenlagerplatzProxy).
    /// </summary>
    public partial class cylatroWarenlagerplatz
    {
        /// <summary>Der Schlüssel des Lagerplatzes (<see cref="kWarenLagerPlatz"/>), wie <see cref="Ticketsystem.cylatroTicket.BrowsePK"/>.</summary>
        public int BrowsePK => kWarenLagerPlatz;
    }
}
