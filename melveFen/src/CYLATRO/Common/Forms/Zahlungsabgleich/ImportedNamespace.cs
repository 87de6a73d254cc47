namespace CYLATRO.Common.Forms.Zahlungsabgleich
{
    /// <summary>
    /// Holds the namespace that the matching's UmsatzPostenScoring imports; none of its types is used.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
