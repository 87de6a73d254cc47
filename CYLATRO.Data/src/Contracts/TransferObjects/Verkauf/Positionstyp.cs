namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// The type of a sales position (nType of the order position), numbered as the first commit stores a sales position's
    /// kind (013's <c>LineItemType</c>, 023's <c>TaxLineItemType</c>: free 0, article 1, shipping 2, coupon 3, voucher 4,
    /// payment 5, shipping surcharge 6, new customer coupon 7, cash on delivery 8, packing 10); the connector's saver writes
    /// its shipping position as 2 and counts 2, 3 and 6 as shipping kinds. The bill of materials' head and the marketplace
    /// orders' promotion and gift wrap have no number there: chosen after 013's last.
    /// </summary>
    public enum Positionstyp
    {
        /// <summary>A free text position.</summary>
        Freitext = 0,

        /// <summary>A position of an article.</summary>
        Artikel = 1,

        /// <summary>The head of a bill of materials.</summary>
        Stueckliste = 22,

        /// <summary>
        /// A position without an article (the order import's name Allgemein joined to the name that more first-commit lines
        /// use): 013 numbers no other kind for it than the free line item, which the connector's saver takes for a shop type
        /// it does not know.
        /// </summary>
        Freiposition = 0,

        Versand = 2,

        Kupon = 3,

        Gutschein = 4,

        Zahlung = 5,

        Verpackung = 10,

        Neukundenkupon = 7,

        Nachnahmegebuehr = 8,

        /// <summary>A surcharge or discount on the shipping (an Amazon order's shipping promotion).</summary>
        Versandzuschlag = 6,

        /// <summary>A promotion's reimbursement of a marketplace order (an Amazon order's item promotion).</summary>
        Werbekostenerstattung = 23,

        /// <summary>The gift wrap of a marketplace order's positions.</summary>
        GeschenkVerpackung = 24
    }
}
