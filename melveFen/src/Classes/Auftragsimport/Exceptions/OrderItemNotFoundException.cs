/*
 * Sealed exception for an order that arrives without any order line. Its main constructor names
 * the order number in the German message when one is given.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal sealed class OrderItemNotFoundException : SolvableException
{
    /// <summary>
    /// A null or empty orderNumber omits the clause, giving "Es wurde keine Bestellposition
    /// angegeben."; "4711" inserts "für die Bestellung '4711'".
    /// </summary>
    public OrderItemNotFoundException(string orderNumber)
        : base("Keine Bestellposition", "Es wurde" + (string.IsNullOrEmpty(orderNumber) ? "" : " für die Bestellung '" + orderNumber + "'") + " keine Bestellposition angegeben.")
    {
    }

    public OrderItemNotFoundException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public OrderItemNotFoundException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public OrderItemNotFoundException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public OrderItemNotFoundException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
