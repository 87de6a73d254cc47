namespace melveFen.Forms.Zahlungsabgleich
{
    /// <summary>
    /// ID Art der Zahlung
    /// </summary>
    public enum ZahlungsausgangRequestType
    {
        /// <summary>
        /// Rückzahlung
        /// </summary>
        Refund = 0,
        /// <summary>
        /// Teilausgezahlt
        /// </summary>
        PartialRefund = 1,
        /// <summary>
        /// Abgebrochen
        /// </summary>
        Cancellation = 10,
        /// <summary>
        /// teilstorniert
        /// </summary>
        PartialCancellation = 11,
        /// <summary>
        /// Zahlung
        /// </summary>
        Payment = 20
    }
}
