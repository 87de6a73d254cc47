// Stand-in for DevExpress.Xpf.Grid.ShowingEditorEventHandler (DevExpress WPF grid).
namespace DevExpress.Xpf.Grid
{
    public delegate void ShowingEditorEventHandler(object sender, ShowingEditorEventArgs e);
}
