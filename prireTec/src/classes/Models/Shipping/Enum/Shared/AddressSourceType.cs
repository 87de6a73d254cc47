namespace prireTec.classes.Models.Shipping.Enum.Shared
{
    /// <summary>
    /// Woher die Absenderadresse eines Versanddienstleister-Kontos kommt (tShipperAccount.nAddressSource).
    /// </summary>
    public enum AddressSourceType
    {
        /// <summary>Die Adresse der Firma des Auftrags.</summary>
        Company = 0,

        /// <summary>Die Adresse des Lagers, aus dem versendet wird.</summary>
        Warehouse = 1,

        /// <summary>Die im Konto hinterlegte Adresse.</summary>
        Custom = 2
    }
}
