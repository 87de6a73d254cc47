namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// A special treatment of a sale's taxes (the order's Steuersonderbehandlung): normal taxes, or reverse charge, where
    /// the customer owes the tax. No file gives the numbers.
    /// </summary>
    public enum Steuersonderbehandlung
    {
        Normal = 0,
        ReverseCharge = 1
    }
}
