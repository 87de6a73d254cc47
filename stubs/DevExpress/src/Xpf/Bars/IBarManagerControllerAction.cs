// Stand-in for DevExpress.Xpf.Bars.IBarManagerControllerAction (DevExpress WPF bars): an entry of a menu customization.
namespace DevExpress.Xpf.Bars
{
    public interface IBarManagerControllerAction
    {
    }
}
