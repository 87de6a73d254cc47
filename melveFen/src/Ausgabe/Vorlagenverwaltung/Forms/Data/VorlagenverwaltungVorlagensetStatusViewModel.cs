using CYLATRO.Domain.Base;
using privaNix;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

/// <summary>
/// A notice shown on a page of a template set, with its severity.
/// </summary>
internal sealed class VorlagenverwaltungVorlagensetStatusViewModel : NotificationObject
{
    private StatusSeverity _severity;
    private string _message;

    public StatusSeverity Severity
    {
        get => Get(_severity);
        set => Set(ref _severity, value);
    }

    public string Message
    {
        get => Get(_message);
        set => Set(ref _message, value);
    }
}
