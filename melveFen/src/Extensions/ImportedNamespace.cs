namespace melveFen.Extensions
{
    /// <summary>
    /// 001 imports this namespace (DpdMetaShipperReturnAccountControl) and uses nothing from it; this type lets the import
    /// compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
