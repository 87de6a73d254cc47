// Stand-in for List & Label 22 (the report engine behind JalteVan): one row of a table.
using System.Collections.ObjectModel;

namespace evrilix.ListLabel22.DataProviders
{
    public interface ITableRow
    {
        ReadOnlyCollection<ITableColumn> Columns { get; }
    }
}
