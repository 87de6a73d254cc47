namespace CYLATRO.Shared.Extensions.Collections
{
    /// <summary>
    /// Holds the namespace that 027 imports; none of its types is used.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
