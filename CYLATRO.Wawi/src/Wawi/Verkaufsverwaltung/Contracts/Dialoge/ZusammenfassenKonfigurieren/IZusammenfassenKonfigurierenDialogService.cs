using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Zusammenfassen;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge.ZusammenfassenKonfigurieren
{
    /// <summary>
    /// Opens the dialog in which the user sets how the orders are merged.
    /// </summary>
    public interface IZusammenfassenKonfigurierenDialogService
    {
        /// <summary>Whether the user confirmed the settings; cancelling merges nothing.</summary>
        bool OpenDialog(ZusammenfassenSettings settings);
    }
}
