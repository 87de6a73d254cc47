namespace CYLATRO.Statistik.Logik.Filter
{
    /// <summary>
    /// One value of a statistics filter as the database gives it.
    /// </summary>
    public sealed class StatistikFilterwert : IStatistikFilterwert
    {
        public StatistikFilterwert(object id, string displayValue)
        {
            Id = id;
            DisplayValue = displayValue;
        }

        public object Id { get; }

        public string DisplayValue { get; }
    }
}
