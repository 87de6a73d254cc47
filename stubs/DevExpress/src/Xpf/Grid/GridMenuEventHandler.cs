// Stand-in for DevExpress.Xpf.Grid.GridMenuEventHandler (DevExpress WPF grid).
namespace DevExpress.Xpf.Grid
{
    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);
}
