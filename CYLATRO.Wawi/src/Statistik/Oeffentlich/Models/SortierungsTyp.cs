namespace CYLATRO.Statistik.Oeffentlich.Models
{
    /// <summary>
    /// Whether an evaluation keeps all its rows, or only the given number with the highest (Top) or lowest (Flop)
    /// total.
    /// </summary>
    public enum SortierungsTyp
    {
        Keine,
        Top,
        Flop
    }
}
