namespace melveFen.Classes.Versand.Auslieferung
{
    /// <summary>
    /// Wie <see cref="AuslieferungAusliefernContext.Commit" /> ausliefert (<see cref="AuslieferungAusliefernContext.Optionen" />).
    /// </summary>
    public class AuslieferungOptionen
    {
        /// <summary>Die geschriebenen Lieferscheine gelten gleich als versandt (je ein Versand, tVersand, mit dem Datum der Auslieferung).</summary>
        public bool VersandSetzen { get; set; }
    }
}
