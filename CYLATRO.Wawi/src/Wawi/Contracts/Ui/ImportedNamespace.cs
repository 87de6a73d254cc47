namespace CYLATRO.Wawi.Contracts.Ui
{
    /// <summary>
    /// 001 imports this namespace and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}

namespace CYLATRO.Wawi.Contracts.Ui.Mvvm
{
    /// <summary>
    /// 001 imports this namespace (the DHL export documents' settings) and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
