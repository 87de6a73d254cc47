namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal class InvalidVariationNameException : InvalidVariationException
{
    /// <summary>
    /// The variation (value) named in the order does not belong to the position's article; null or empty name drops the
    /// quoted name part.
    /// </summary>
    public InvalidVariationNameException(string variationName, int productId)
        : base("Die Variation" + (string.IsNullOrEmpty(variationName) ? "" : " '" + variationName + "'") + " gehört nicht zum Artikel " + productId + ".")
    {
    }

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
