using CYLATRO.Wawi.Kundenverwaltung.Contracts.TransferObjects;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten;

/// <summary>
/// Kann benutzt werden um dem KundeBearbeiten-Dialog Presets zu übergeben.
/// Gerade das Setzen der Email Adresse bereits bei der Erstellung ist z.B für das Tickets-Widget notwendig.
/// <br/>
/// Überschreibt im Dialog auch die EMail Adresse aus der <see cref="KundeDto"/>
/// </summary>
public class KundeBearbeitenPresets
{
    /// <summary>
    /// A null value leaves the e-mail from the KundeDto as it is.
    /// </summary>
    public string? Email { get; set; }
}
