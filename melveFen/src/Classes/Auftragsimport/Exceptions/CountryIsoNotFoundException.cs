/*
 * Exception for a country whose ISO code matched nothing. It derives from
 * CountryNotFoundException, so a handler catching that base also catches this exception.
 */
namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal class CountryIsoNotFoundException : CountryNotFoundException
{
    /// <summary>
    /// The one-argument base constructor adds the title "Ungültiges Land". A null iso concatenates
    /// as empty, which gives "ISO ''" in the text.
    /// </summary>
    public CountryIsoNotFoundException(string iso)
        : base("Das angegebene Land mit der ISO '" + iso + "' konnte nicht gefunden werden.")
    {
    }

    public CountryIsoNotFoundException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public CountryIsoNotFoundException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public CountryIsoNotFoundException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public CountryIsoNotFoundException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
