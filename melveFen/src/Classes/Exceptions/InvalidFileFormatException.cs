/*
 * Signals that a selected file does not match the requested format, with a fixed German title and
 * user hint.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Exceptions;

internal class InvalidFileFormatException : SolvableException
{
    public InvalidFileFormatException()
        : base("Ungültiges Dateiformat", "Die Datei entspricht nicht dem angeforderten Format. Bitte überprüfen Sie, ob Sie die richtige Datei ausgewählt haben und ob die Datei nicht verändert worden ist.")
    {
    }

    /// <summary>
    /// Same title and hint, but also keeps the exception that caused it.
    /// </summary>
    public InvalidFileFormatException(Exception innerException)
        : base("Ungültiges Dateiformat", "Die Datei entspricht nicht dem angeforderten Format. Bitte überprüfen Sie, ob Sie die richtige Datei ausgewählt haben und ob die Datei nicht verändert worden ist.", innerException)
    {
    }
}
