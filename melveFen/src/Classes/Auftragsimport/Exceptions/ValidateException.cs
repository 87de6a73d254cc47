/*
 * Sealed exception for an XML file whose structure fails validation. The first constructor fixes
 * the title and description and keeps the triggering error as the inner exception.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal sealed class ValidateException : SolvableException
{
    /// <summary>
    /// The parameter is nullable, so this exception can be raised without a cause, and the base
    /// then receives null as the inner exception.
    /// </summary>
    public ValidateException(Exception? exception)
        : base("Fehlerhafte XML-Datei", "Der Aufbau der XML-Datei entspricht nicht den Anforderungen.", exception)
    {
    }

    public ValidateException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public ValidateException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public ValidateException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public ValidateException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
