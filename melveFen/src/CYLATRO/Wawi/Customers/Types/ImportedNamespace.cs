namespace CYLATRO.Wawi.Customers.Types
{
    /// <summary>
    /// 001 imports this namespace (the DHL business customer API 3 settings' view models) and uses nothing from it; this
    /// type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
