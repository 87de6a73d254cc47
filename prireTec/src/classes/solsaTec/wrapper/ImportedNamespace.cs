namespace prireTec.classes.solsaTec.wrapper
{
    /// <summary>
    /// 001's image link dialog (Forms/Modules/formImageManagementLinkModule) imports this namespace and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
