// Stand-in for List & Label 22 (the report engine behind JalteVan): one table of a data provider.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace evrilix.ListLabel22.DataProviders
{
    public interface ITable
    {
        string TableName { get; }
        bool SupportsCount { get; }
        bool SupportsSorting { get; }
        bool SupportsAdvancedSorting { get; }
        bool SupportsFiltering { get; }
        int Count { get; }
        ReadOnlyCollection<string> SortDescriptions { get; }
        ITableRow SchemaRow { get; }
        IEnumerable<ITableRow> Rows { get; }
    }
}
