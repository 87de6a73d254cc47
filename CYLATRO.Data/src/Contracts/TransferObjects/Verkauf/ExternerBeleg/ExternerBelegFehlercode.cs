namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf.ExternerBeleg
{
    /// <summary>
    /// The error of an external receipt (an invoice that another system created). The files name only the receipt
    /// without an error, which the list shows plain; every other code is drawn marked.
    /// </summary>
    public enum ExternerBelegFehlercode
    {
        KeinFehler = 0
    }
}
