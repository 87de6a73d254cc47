namespace melveFen.Legacy.Activities.Validation;

using System.Globalization;

/// <summary>
/// Enthält die Fehlerinformation für eine ungültige Eingabe in der Oberfläche.
/// </summary>
public class ValidationError
{
    /// <summary>
    /// Erstellt eine neue Instanz der <see cref="ValidationError"/> Klasse.
    /// </summary>
    /// <param name="message">Fehlermeldung.</param>
    /// <param name="isWarning">Ist dieser Fehler eine Warnung?</param>
    /// <param name="propertyName">Name der Property im Aktivitäten-Parameter.</param>
    public ValidationError(string message, bool isWarning, string propertyName)
    {
        Message = message;
        IsWarning = isWarning;
        PropertyName = propertyName;
    }

    /// <summary>
    /// Gibt die Fehlermeldung zurück.
    /// </summary>
    public string Message { get; }

    /// <summary>
    /// Gibt an ob es sich hierbei um eine Warnung handelt.
    /// </summary>
    public bool IsWarning { get; }

    /// <summary>
    /// Gibt den Name der Property im Aktivitäten-Parameter an.
    /// </summary>
    public string PropertyName { get; }

    /// <inheritdoc />
    public override string ToString()
    {
        // Source is always written as empty because null is passed for it.
        return string.Format(CultureInfo.InvariantCulture, "ValidationError {{ Message = {0}, Source = {1}, PropertyName = {2}, IsWarning = {3} }}", Message, null, PropertyName, IsWarning);
    }
}
