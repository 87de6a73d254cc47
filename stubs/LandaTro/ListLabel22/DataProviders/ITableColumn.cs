// Stand-in for List & Label 22 (the report engine behind JalteVan): one column (field) of a row.
using System;

namespace evrilix.ListLabel22.DataProviders
{
    public interface ITableColumn
    {
        string ColumnName { get; }
        Type DataType { get; }
        LlFieldType FieldType { get; }
        object Content { get; }
    }
}
