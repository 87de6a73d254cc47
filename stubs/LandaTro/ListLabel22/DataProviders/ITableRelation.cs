// Stand-in for List & Label 22 (the report engine behind JalteVan): a parent-child relation between two tables.
namespace evrilix.ListLabel22.DataProviders
{
    public interface ITableRelation
    {
        string RelationName { get; }
        string ParentTableName { get; }
        string ParentColumnName { get; }
        string ChildTableName { get; }
        string ChildColumnName { get; }
    }
}
