/*
 * Sealed exception for a faulty stock withdrawal (goods issue) tied to an article, carrying only
 * the numeric product ID in its message. The other constructors forward the caller's title and
 * description.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal sealed class InvalidGoodsIssueException : SolvableException
{
    /// <summary>
    /// For productId 42 the description ends "mit der Artikel-ID 42 ist fehlerhaft."
    /// </summary>
    public InvalidGoodsIssueException(int productId)
        : base("Fehlerhafter Warenlagerausgang", $"Warenlagerausgang mit der Artikel-ID {productId} ist fehlerhaft.")
    {
    }

    public InvalidGoodsIssueException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public InvalidGoodsIssueException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public InvalidGoodsIssueException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public InvalidGoodsIssueException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
