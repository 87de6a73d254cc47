// Stand-in for the namespace DevExpress.Xpf.Core.ServerMode (DevExpress WPF): imported by 030, nothing of it used.
namespace DevExpress.Xpf.Core.ServerMode
{
    internal static class ImportedNamespace
    {
    }
}
