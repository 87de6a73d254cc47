/*
 * Sealed exception for a payment type name that matched nothing, titled "Ungültige Zahlungsart".
 * Its other constructors forward texts and inner exceptions from the caller unchanged.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal sealed class PaymentTypeNotFoundException : SolvableException
{
    /// <summary>
    /// For the name "Rechnung" the message is "Die angegebene Zahlungsart 'Rechnung' ist
    /// ungültig."; a null name concatenates to empty quotes.
    /// </summary>
    public PaymentTypeNotFoundException(string name)
        : base("Ungültige Zahlungsart", "Die angegebene Zahlungsart '" + name + "' ist ungültig.")
    {
    }

    public PaymentTypeNotFoundException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public PaymentTypeNotFoundException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public PaymentTypeNotFoundException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public PaymentTypeNotFoundException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
