namespace CYLATRO.Common.Functions
{
    /// <summary>
    /// Holds the namespace that 001's VersandartenEdit imports; none of its types is used.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
