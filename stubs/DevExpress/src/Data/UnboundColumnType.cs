// Stand-in for DevExpress.Data.UnboundColumnType (DevExpress data): the kind of value a column that the grid computes holds.
namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }
}
