using System;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten;

/// <summary>
/// Opens the customer edit dialog for a new or an existing customer.
/// </summary>
public interface IKundeBearbeitenDialogService
{
    /// <summary>
    /// Öffnet den Dialog mit dem neuen Kunden und wartet, bis der Dialog geschlossen wird. Das Ergebnis
    /// ist der gespeicherte Kunde.
    /// <para>Blockiert den aufrufenden Thread!</para>
    /// </summary>
    KundeKey CreateNewKunde(KundeBearbeitenPresets? presets = null);

    /// <summary>
    /// Öffnet den Dialog mit dem neuen Kunden und wartet, bis der Dialog geschlossen wird. Das Ergebnis
    /// ist der gespeicherte Kunde.
    /// </summary>
    Task<KundeKey> CreateNewKundeAsync(KundeBearbeitenPresets? presets = null);

    /// <summary>
    /// Öffnet den Dialog <paramref name="kundeKey" /> und wartet, bis der Dialog geschlossen wird. Das Ergebnis
    /// ist der gespeicherte Kunde.
    /// <para>Blockiert den aufrufenden Thread!</para>
    /// </summary>
    KundeKey EditKunde(KundeKey kundeKey);

    /// <summary>
    /// Öffnet den Dialog <paramref name="kundeKey" /> und wartet, bis der Dialog geschlossen wird. Das Ergebnis
    /// ist der gespeicherte Kunde.
    /// </summary>
    Task<KundeKey> EditKundeAsync(KundeKey kundeKey);

    /// <summary>
    /// Wenn ein Kunde im Bearbeiten Dialog geändert wurde, wird dieses Event durch den KundeBearbeitenDialogService ausgelöst.
    /// <br />
    /// Das Event wird im UI-Thread ausgelöst.
    /// </summary>
    event Action<KundeKey> KundeEdited;

    /// <summary>
    /// Wenn ein neuer Kunde im Bearbeiten Dialog gespeichert wird, wird dieses Event durch den KundeBearbeitenDialogService ausgelöst.
    /// <br />
    /// Das Event wird im UI-Thread ausgelöst.
    /// </summary>
    event Action<KundeKey> KundeCreated;
}
