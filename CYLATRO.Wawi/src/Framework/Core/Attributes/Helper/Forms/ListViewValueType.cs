namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// How a <see cref="ListViewColumnAttribute"/> column formats its values; the default (0) shows them as text.
    /// </summary>
    public enum ListViewValueType
    {
        BooleanType = 1,
        Currency,
        Date,
        DateField,
        DateTime,
        DateTimeDateOnlyLong,
        Decimal,
        Float,
        Int,
        Integer,
        Money,
        Number,
        Numeric,
        Price,
        Quantity,
        ShortDateTime,
        SingleCellValueTypeType,
        SingleCellValueTypeType_BOOLEAN,
        SingleCellValueTypeType_DATETIME,
        SingleCellValueTypeType_DECIMAL,
        SingleCellValueTypeType_NUMERIC,
        SingleCellValueTypeType_NUMERIC_INTEGER,
        Quantity3
    }
}
