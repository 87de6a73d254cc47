namespace CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl
{
    /// <summary>
    /// What an evaluation's rows (grouping) or series (fanning out) are formed by: a period of the rows' date, or the
    /// company. The catalogue is this project's choice (README: the statistics engine).
    /// </summary>
    public enum Gruppierungsspalte
    {
        Keine,
        Tag,
        Monat,
        Jahr,
        Firma
    }
}
