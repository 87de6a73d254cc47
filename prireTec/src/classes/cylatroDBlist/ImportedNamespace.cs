namespace prireTec.classes.cylatroDBlist
{
    /// <summary>
    /// 001's print manager imports this namespace and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
