/*
 * Common base for the country lookup failures, itself a SolvableException. Subclasses supply only
 * the description and inherit the fixed title from the one-argument constructor.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal class CountryNotFoundException : SolvableException
{
    /// <summary>
    /// Wraps the description under the title "Ungültiges Land". The other constructors let callers
    /// choose the title instead.
    /// </summary>
    public CountryNotFoundException(string description) : base("Ungültiges Land", description)
    {
    }

    public CountryNotFoundException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public CountryNotFoundException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public CountryNotFoundException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public CountryNotFoundException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
