namespace melveFen.Classes.Retouren.Business
{
    /// <summary>
    /// The statuses every database holds: a position is announced (Angemeldet) until its goods have arrived and are booked in
    /// (Eingetroffen).
    /// </summary>
    public class PreDefinedStates
    {
        public PreDefinedStates(RetoureStatus angemeldet, RetoureStatus eingetroffen)
        {
            Angemeldet = angemeldet;
            Eingetroffen = eingetroffen;
        }

        public RetoureStatus Angemeldet { get; }

        public RetoureStatus Eingetroffen { get; }
    }
}
