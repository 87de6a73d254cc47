namespace prireTec.classes
{
    /// <summary>
    /// Codes, die die Tabellen des Lagers teilen.
    /// </summary>
    public static class cylatroParameter
    {
        /// <summary>
        /// Der Stand einer Picklistenposition (tPicklistePos.nStatus): 10 angelegt (offen); die Abfragen des WMS zählen 20 als
        /// gepickt, 30 als in der Box und darunter als noch nicht versendet 40.
        /// </summary>
        public enum PickStatus
        {
            Angelegt = 10
        }
    }
}
