// Stand-in for DevExpress.Xpf.Grid.GridColumnUnitType (DevExpress WPF grid): how a column's width is given.
namespace DevExpress.Xpf.Grid
{
    public enum GridColumnUnitType
    {
        Auto,
        Pixel,
        Star
    }
}
