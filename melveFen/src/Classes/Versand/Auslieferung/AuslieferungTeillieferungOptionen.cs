namespace melveFen.Classes.Versand.Auslieferung
{
    /// <summary>
    /// Ob eine Auslieferung einen Auftrag auch teilweise liefert (<see cref="AuslieferungAusliefernContext.TeillieferungOptionen" />).
    /// </summary>
    public class AuslieferungTeillieferungOptionen
    {
        public AuslieferungTeillieferungsModus Teillieferungsmodus { get; set; }
    }
}
