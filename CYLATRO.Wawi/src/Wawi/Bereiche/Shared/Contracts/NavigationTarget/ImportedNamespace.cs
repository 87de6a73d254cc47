namespace CYLATRO.Wawi.Bereiche.Shared.Contracts.NavigationTarget
{
    /// <summary>
    /// 006 imports this namespace and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
