/*
 * Signals that no eBay user is stored in the Wawi, using a fixed German message.
 */
namespace melveFen.Staging.EbayVorlagen.EazyAuction.Services;

internal class NoEBayUserException : Exception
{
    /// <summary>
    /// Chains to the other constructor with a null inner exception.
    /// </summary>
    public NoEBayUserException() : this(null)
    {
    }

    public NoEBayUserException(Exception? innerException) : base("Es wurde kein EBay-Nutzer in der Wawi hinterlegt.",
        innerException)
    {
    }
}
