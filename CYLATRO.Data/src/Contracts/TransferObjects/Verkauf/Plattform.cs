namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// The sales channel a platform of tPlattform belongs to. The files name only the unknown one, which the list of
    /// external receipts leaves out, and the Amazon marketplaces, whose platforms it lists.
    /// </summary>
    public enum Plattform
    {
        Unknown = 0,

        Amazon
    }
}
