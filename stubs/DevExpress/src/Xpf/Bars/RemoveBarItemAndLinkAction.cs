// Stand-in for DevExpress.Xpf.Bars.RemoveBarItemAndLinkAction (DevExpress WPF bars): a menu customization that removes
// the entry of the name given.
namespace DevExpress.Xpf.Bars
{
    public class RemoveBarItemAndLinkAction : IBarManagerControllerAction
    {
        public string ItemName { get; set; }
    }
}
