using CYLATRO.Domain.Base;
using privaNix;

namespace melveFen.Forms.Zahlungsabgleich.Common;

/// <summary>
/// Der Hinweis eines Dialogs des Zahlungsabgleichs, mit seinem Schweregrad (<see cref="StatusControl"/>).
/// </summary>
public sealed class StatusViewModel : NotificationObject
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
