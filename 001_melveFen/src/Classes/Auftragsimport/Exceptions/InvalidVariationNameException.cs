namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal class InvalidVariationNameException : InvalidVariationException
{
    public InvalidVariationNameException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public InvalidVariationNameException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public InvalidVariationNameException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public InvalidVariationNameException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
