namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// Whether and how the taxes of an order's positions are determined again when what they depend on changes (its
    /// company, addresses or tax settings). No file gives the numbers; "not again" is 0. The Scx address update names
    /// "not again" None (joined to <see cref="KeinNeubestimmen"/>, the name more first-commit lines use).
    /// </summary>
    public enum SteuernNeuBerechnenType
    {
        /// <summary>The positions keep their tax class, key and rate.</summary>
        KeinNeubestimmen = 0,

        /// <summary>The positions' taxes are determined again; their net prices stay.</summary>
        Ja = 1,

        /// <summary>The positions' taxes are determined again only where the tax that decides changed (the order's tax setting or a position's rate).</summary>
        Automatisch = 2,

        /// <summary>The positions' taxes are determined again; their gross prices stay, the net prices follow.</summary>
        BelassenBrutto = 3,

        /// <summary>The positions' taxes are determined again; their net prices stay.</summary>
        BelassenNetto = 4,

        /// <summary>The positions' taxes are determined again from the billing address alone.</summary>
        OnlyUseBillingAddress = 5
    }
}
