namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Hints
{
    /// <summary>
    /// Holds the namespace that the matching services import; none of its types is used.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
