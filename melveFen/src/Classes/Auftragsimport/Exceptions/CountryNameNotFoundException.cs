/*
 * Exception for a country whose name matched nothing. It shares CountryNotFoundException as its
 * base with the ISO variant, so one catch of the base covers both lookups.
 */
namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal class CountryNameNotFoundException : CountryNotFoundException
{
    /// <summary>
    /// For the name "Atlantis" the description becomes "Das angegebene Land mit dem Namen
    /// 'Atlantis' konnte nicht gefunden werden.", and the base supplies the title.
    /// </summary>
    public CountryNameNotFoundException(string name)
        : base("Das angegebene Land mit dem Namen '" + name + "' konnte nicht gefunden werden.")
    {
    }

    public CountryNameNotFoundException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public CountryNameNotFoundException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public CountryNameNotFoundException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public CountryNameNotFoundException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
