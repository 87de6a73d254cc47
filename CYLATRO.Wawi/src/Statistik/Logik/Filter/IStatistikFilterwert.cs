namespace CYLATRO.Statistik.Logik.Filter
{
    /// <summary>
    /// One value of a statistics filter: its key, by which the evaluation filters, and its name.
    /// </summary>
    public interface IStatistikFilterwert
    {
        object Id { get; }

        string DisplayValue { get; }
    }
}
