// Stand-in for List & Label 22 (the report engine behind JalteVan): the data a project reads: tables and their relations.
using System.Collections.ObjectModel;

namespace evrilix.ListLabel22.DataProviders
{
    public interface IDataProvider
    {
        bool SupportsAnyBaseTable { get; }
        ReadOnlyCollection<ITable> Tables { get; }
        ReadOnlyCollection<ITableRelation> Relations { get; }
        ITable GetTable(string tableName);
        ITableRelation GetRelation(string relationName);
    }
}
