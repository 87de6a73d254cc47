using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Zusammenfassen;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge
{
    /// <summary>
    /// Merges the orders as the settings say, showing its progress.
    /// </summary>
    public interface IZusammenfassenDialogService
    {
        /// <summary>Whether the orders were merged.</summary>
        bool TryZusammenfassen(ZusammenfassenSettings settings);
    }
}
