using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace CYLATRO.Common.Forms.ListView.Common.EditModes
{
    /// <summary>
    /// The edit mode of a cell by the type of its values: a whole number without decimals, a decimal number with two,
    /// anything else (a date) as text.
    /// </summary>
    public static class ListViewEditModeFactory
    {
        public static ListViewEditMode GetEditMode(ListViewValueType valueType)
        {
            switch (valueType)
            {
                case ListViewValueType.SingleCellValueTypeType_NUMERIC_INTEGER:
                    return FloatEditMode.WithMinimun(0, decimal.MinValue);
                case ListViewValueType.SingleCellValueTypeType_DECIMAL:
                    return FloatEditMode.WithMinimun(2, decimal.MinValue);
                default:
                    return new TextEditMode();
            }
        }
    }
}
