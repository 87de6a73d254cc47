// Stand-in for DevExpress.Xpf.Bars.IBarItem (DevExpress WPF bars): an item or link of a menu.
namespace DevExpress.Xpf.Bars
{
    public interface IBarItem : IBarManagerControllerAction
    {
    }
}
