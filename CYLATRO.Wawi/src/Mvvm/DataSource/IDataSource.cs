using System.Collections.Generic;

namespace CYLATRO.Mvvm.DataSource
{
    /// <summary>
    /// The rows that a list view model shows.
    /// </summary>
    public interface IDataSource<T> : IEnumerable<T>
    {
    }
}
