// Stand-in for DevExpress.Xpf.Grid.GridMenuType (DevExpress WPF grid): which menu of the grid opens.
namespace DevExpress.Xpf.Grid
{
    public enum GridMenuType
    {
        Column,
        RowCell,
        GroupPanel,
        TotalSummary
    }
}
