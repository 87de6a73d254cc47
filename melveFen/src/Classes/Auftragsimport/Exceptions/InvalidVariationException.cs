/*
 * Base exception for variation errors during order import, derived from SolvableException.
 * Subclasses build a description and let the one-argument constructor attach the shared title.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal class InvalidVariationException : SolvableException
{
    /// <summary>
    /// Pairs the given description with the fixed title "Variation fehlerhaft". The other overloads
    /// take a title from the caller.
    /// </summary>
    public InvalidVariationException(string description) : base("Variation fehlerhaft", description)
    {
    }

    public InvalidVariationException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public InvalidVariationException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public InvalidVariationException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public InvalidVariationException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
