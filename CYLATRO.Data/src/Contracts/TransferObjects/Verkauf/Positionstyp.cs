namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// The type of a sales position (nType of the order position). The configurator hands the number on as it gets
    /// it; the first commit names only the article's number (1, as the supplier order's position types do) and the bill of
    /// materials' (2, the SCX cancellation), and that shipping and every type after it stand above the article's and the
    /// general ones (the order import keeps them); the others follow in the order the order import lists them.
    /// </summary>
    public enum Positionstyp
    {
        /// <summary>A free text position.</summary>
        Freitext = 0,

        /// <summary>A position of an article.</summary>
        Artikel = 1,

        /// <summary>The head of a bill of materials.</summary>
        Stueckliste = 2,

        /// <summary>
        /// A position without an article that is no free text (the order import's name Allgemein joined to the name that
        /// more first-commit lines use).
        /// </summary>
        Freiposition = 3,

        Versand = 4,

        Kupon = 5,

        Gutschein = 6,

        Zahlung = 7,

        Verpackung = 8,

        Neukundenkupon = 9,

        Nachnahmegebuehr = 10,

        /// <summary>A surcharge or discount on the shipping (an Amazon order's shipping promotion).</summary>
        Versandzuschlag = 11,

        /// <summary>A promotion's reimbursement of a marketplace order (an Amazon order's item promotion).</summary>
        Werbekostenerstattung = 12,

        /// <summary>The gift wrap of a marketplace order's positions.</summary>
        GeschenkVerpackung = 13
    }
}
