/*
 * Exception for an order line whose variation is faulty. It extends InvalidVariationException,
 * which supplies the title "Variation fehlerhaft", so catching the base also catches this
 * exception.
 */
namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal class InvalidOrderItemVariationException : InvalidVariationException
{
    /// <summary>
    /// A null or empty name drops the quoted part and gives "Die Variation der Bestellposition ist
    /// fehlerhaft."; the name "Shirt" gives "Die Variation der Bestellposition 'Shirt' ist
    /// fehlerhaft."
    /// </summary>
    public InvalidOrderItemVariationException(string orderItemName)
        : base("Die Variation der Bestellposition" + (string.IsNullOrEmpty(orderItemName) ? "" : " '" + orderItemName + "'") + " ist fehlerhaft.")
    {
    }

    public InvalidOrderItemVariationException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public InvalidOrderItemVariationException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public InvalidOrderItemVariationException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public InvalidOrderItemVariationException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
