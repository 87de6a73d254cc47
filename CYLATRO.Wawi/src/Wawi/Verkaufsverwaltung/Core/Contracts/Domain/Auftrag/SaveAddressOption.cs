namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag
{
    /// <summary>
    /// How an order's edited address is saved. The order's address is written in both cases; the names say what happens to
    /// the customer's stored addresses (decision: no file says more; the sales area saves the billing address with the
    /// first, the delivery address with the second).
    /// </summary>
    public enum SaveAddressOption
    {
        /// <summary>The order keeps its customer and the customer's existing addresses stay as they are.</summary>
        KundennummerExistierendeAdresse,

        /// <summary>A copy is registered among the customer's addresses of that type, unless the customer holds an equal one.</summary>
        KopienRegistriert
    }
}
