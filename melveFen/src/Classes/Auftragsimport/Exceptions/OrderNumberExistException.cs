/*
 * Sealed exception for an order number that is already taken, titled "Ungültige Auftragsnummer".
 * The remaining constructors pass the caller's title, description, help link and inner exception
 * to SolvableException.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal sealed class OrderNumberExistException : SolvableException
{
    /// <summary>
    /// The number is quoted as given. A null value concatenates as empty, giving "Die
    /// Auftragsnummer ''".
    /// </summary>
    public OrderNumberExistException(string orderNumber)
        : base("Ungültige Auftragsnummer", "Die Auftragsnummer '" + orderNumber + "' wurde bereits vergeben.")
    {
    }

    public OrderNumberExistException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public OrderNumberExistException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public OrderNumberExistException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public OrderNumberExistException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
