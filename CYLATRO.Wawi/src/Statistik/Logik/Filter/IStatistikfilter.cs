using System.Collections.Generic;

namespace CYLATRO.Statistik.Logik.Filter
{
    /// <summary>
    /// A filter of the statistics: the values of one kind (companies, users, countries, …) that an evaluation can be
    /// restricted to.
    /// </summary>
    public interface IStatistikfilter
    {
        /// <summary>The name under which the filter is offered.</summary>
        string Name { get; }

        /// <summary>Every value that the filter can be set to, with its name, from the database.</summary>
        IEnumerable<IStatistikFilterwert> LadeFilterbareListe();

        /// <summary>The values of the given keys with their names, from the database.</summary>
        IEnumerable<IStatistikFilterwert> LadeNamen(IList<object> keys);
    }
}
