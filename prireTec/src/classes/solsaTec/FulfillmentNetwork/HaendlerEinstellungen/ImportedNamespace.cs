namespace prireTec.classes.solsaTec.FulfillmentNetwork.HaendlerEinstellungen
{
    /// <summary>
    /// 001's storage cost overview imports this namespace and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
