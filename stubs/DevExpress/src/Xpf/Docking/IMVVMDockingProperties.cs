// Stand-in for DevExpress.Xpf.Docking.IMVVMDockingProperties (DevExpress WPF docking): names the docking group a view model goes to.
namespace DevExpress.Xpf.Docking
{
    public interface IMVVMDockingProperties
    {
        string TargetName { get; set; }
    }
}
