// Stand-in for DevExpress.Xpf.Grid.GridColumnWidth (DevExpress WPF grid): a column's width with its unit.
namespace DevExpress.Xpf.Grid
{
    public struct GridColumnWidth
    {
        public GridColumnWidth(double value, GridColumnUnitType unitType)
        {
            Value = value;
            UnitType = unitType;
        }

        public double Value { get; }

        public GridColumnUnitType UnitType { get; }
    }
}
