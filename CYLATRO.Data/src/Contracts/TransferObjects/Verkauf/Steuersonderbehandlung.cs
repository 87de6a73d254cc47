namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// A special treatment of a sale's taxes (the order's Steuersonderbehandlung): none, reverse charge, where the customer
    /// owes the tax, or the sale taxed as exempt or as taxable whatever its addresses say. The numbers are those the tax
    /// workflow action maps one to one (0 to 3); the name Normal (order import, connector's product saver) is joined to Keine.
    /// </summary>
    public enum Steuersonderbehandlung
    {
        Keine = 0,
        ReverseCharge = 1,
        Umsatzsteuerbefreit = 2,
        Umsatzsteuerpflichtig = 3
    }
}
