namespace melveFen.Classes.plattformen.calls.ebay.UserMessages;

/// <summary>
/// Ergebnis des UserMessages-Aufrufs.
/// </summary>
/// <param name="MessageCount">Vom Server gemeldete Anzahl der offenen UserMessages.</param>
/// <param name="IsError">true, wenn der Server einen error-Wert größer 0 meldet.</param>
/// <param name="ErrorMessage">Fehlermeldung des Servers; bei Erfolg leer.</param>
/// <param name="Texts">Abgelegte UserMessage-Texte; bei Fehler leer.</param>
internal sealed record UserMessageResponse(int MessageCount, bool IsError, string ErrorMessage, IReadOnlyList<string> Texts);
