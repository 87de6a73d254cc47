namespace CYLATRO.Wawi.Kundenverwaltung.Contracts;

/// <summary>
/// An entry of the customer history made by <see cref="IKundeHistorieService.CreateHistoryEntry"/>.
/// </summary>
public interface IKundeHistorieEintrag
{
    /// <summary>Writes the entry into the customer's history.</summary>
    void Save();
}
