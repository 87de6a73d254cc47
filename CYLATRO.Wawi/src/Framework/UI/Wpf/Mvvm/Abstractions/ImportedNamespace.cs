namespace CYLATRO.Framework.UI.Wpf.Mvvm.Abstractions
{
    /// <summary>
    /// 001 imports this namespace and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}

namespace CYLATRO.Framework.UI.WPF.Mvvm.Abstractions
{
    /// <summary>
    /// 001 imports this namespace under this spelling too (the DHL Express settings panel) and uses nothing from it.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
