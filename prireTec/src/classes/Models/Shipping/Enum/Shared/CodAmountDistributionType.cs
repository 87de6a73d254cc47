namespace prireTec.classes.Models.Shipping.Enum.Shared
{
    /// <summary>
    /// Wie der Nachnahmebetrag einer Sendung mit mehreren Paketen verteilt wird, wie bei der Versandart gespeichert.
    /// </summary>
    public enum CodAmountDistributionType
    {
        /// <summary>Der ganze Betrag auf dem ersten Paket.</summary>
        WholeAmountAtFirstPackage = 0,

        /// <summary>Der Betrag zu gleichen Teilen auf alle Pakete.</summary>
        EqualDistributed = 1,
    }
}
