// Stand-in for DevExpress.Xpf.LayoutControl.Dock (DevExpress WPF layout): where a child of a dock layout sits.
namespace DevExpress.Xpf.LayoutControl
{
    public enum Dock
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Client
    }
}
