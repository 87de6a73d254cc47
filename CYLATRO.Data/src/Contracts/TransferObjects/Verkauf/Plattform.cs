namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// The sales channel a platform of tPlattform belongs to. The files name only the unknown one, which the list of
    /// external receipts leaves out, the Amazon marketplaces, whose platforms it lists, and among them Amazon.de, on
    /// which the Amazon orders' take-over falls back.
    /// </summary>
    public enum Plattform
    {
        Unknown = 0,

        Amazon,

        Amazon_DE
    }
}
