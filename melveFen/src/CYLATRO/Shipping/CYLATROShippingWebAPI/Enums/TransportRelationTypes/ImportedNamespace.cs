namespace CYLATRO.Shipping.CylatroShippingWebApi.Enums.TransportRelationTypes
{
    /// <summary>
    /// 001 imports this namespace (the DHL Versenden view model) and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
