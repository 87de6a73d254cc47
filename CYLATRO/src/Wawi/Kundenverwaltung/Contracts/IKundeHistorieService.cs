namespace CYLATRO.Wawi.Kundenverwaltung.Contracts;

/// <summary>
/// Writes the customer history (what happened with a customer), as the workflow action "Historieneintrag schreiben" does.
/// </summary>
public interface IKundeHistorieService
{
    /// <summary>
    /// A new, not yet saved entry of the customer's history: the object it is about (its kind's name and its key), the
    /// text, a further value and the order it belongs to (0 for none).
    /// </summary>
    IKundeHistorieEintrag CreateHistoryEntry(string objektTyp, int objektKey, string text, int kundeKey, string wert, int auftragKey);
}
