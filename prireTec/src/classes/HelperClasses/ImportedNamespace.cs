namespace prireTec.classes.HelperClasses
{
    /// <summary>
    /// Holds the namespace that 001's payment matching services import; none of its types is used.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
