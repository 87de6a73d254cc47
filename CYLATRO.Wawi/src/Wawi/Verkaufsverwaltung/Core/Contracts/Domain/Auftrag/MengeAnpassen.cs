namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag
{
    /// <summary>
    /// Whether the quantity of a new article position is fitted to the article (in no file; written from its callers). No
    /// file gives the numbers.
    /// </summary>
    public enum MengeAnpassen
    {
        /// <summary>The quantity stays as given.</summary>
        Nein = 0,

        /// <summary>The quantity is raised to the next multiple of the article's sales interval (fAbnahmeintervall).</summary>
        Rechnen = 1
    }
}
