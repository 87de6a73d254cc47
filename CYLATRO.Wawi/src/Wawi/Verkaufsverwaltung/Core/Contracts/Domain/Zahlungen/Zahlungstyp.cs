namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen
{
    /// <summary>
    /// The kind of a payment (tZahlung.nZahlungstyp).
    /// </summary>
    public enum Zahlungstyp
    {
        /// <summary>A payment of money on the document.</summary>
        Regulaer = 0,

        /// <summary>An incoming payment (money received on the document, such as a till's cash correction); no file gives its number.</summary>
        Eingehend = 1,

        /// <summary>A payment paid back to the customer (an outgoing payment's refund); no file gives its number.</summary>
        AUSGANG = 2,

        /// <summary>A rebooking that pays the document (from another document's payment); no file gives its number.</summary>
        UmbuchungBezahlt = 3,

        /// <summary>An incoming payment not yet matched to a bank turnover (a shop's payment); no file gives its number.</summary>
        EingangOffen = 4,

        /// <summary>A PayPal reference that is not active (it pays nothing); no file gives its number.</summary>
        InaktivePayPalReference = 5,

        /// <summary>The redemption of a voucher on the document; no file gives its number.</summary>
        VoucherEinloesung = 6
    }
}
