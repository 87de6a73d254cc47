namespace CYLATRO.Wawi.Delivery.Types
{
    /// <summary>
    /// 001 imports this namespace (the payment matching's open incoming invoice items) and uses nothing from it; this
    /// type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
