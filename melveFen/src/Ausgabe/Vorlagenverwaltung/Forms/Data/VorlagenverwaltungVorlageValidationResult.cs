using System.ComponentModel;
using CYLATRO.Domain.Base;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

/// <summary>
/// The state of the check of a list of templates and its message, shown under the list.
/// </summary>
internal sealed class VorlagenverwaltungVorlageValidationResult : NotificationObject
{
    private VorlagenverwaltungVorlageValidationStatus _status;
    private string _message = string.Empty;

    public VorlagenverwaltungVorlageValidationStatus Status
    {
        get => Get(_status);
        set => Set(ref _status, value);
    }

    public string Message
    {
        get => Get(_message);
        set => Set(ref _message, value);
    }
}
