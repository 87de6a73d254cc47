// Stand-in for DevExpress.Xpf.Docking.IMVVMDockingProperties (DevExpress WPF docking); no member of it is used.
namespace DevExpress.Xpf.Docking
{
    public interface IMVVMDockingProperties
    {
    }
}
