namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern
{
    /// <summary>
    /// How a sale is taxed (the order's nSteuereinstellung): taxable, or reverse charge, where the customer owes the tax.
    /// No file gives the numbers.
    /// </summary>
    public enum Steuertyp
    {
        Steuerpflichtig = 0,
        ReverseCharge = 1
    }
}
