/*
 * A selectable value in a custom field's list, editable in place. It reports only real changes and
 * displays as its text.
 */
using CYLATRO.Shared.Patterns.Observable;

namespace melveFen.Models.MVCModels.Einstellungen.Freifelder;

/// <summary>
/// Ein Auswahlwert in der Werteliste eines eigenen Feldes.
/// </summary>
public sealed class FreifeldWertlistColumnDefinition : ObservableObject
{
    private string _wert;

    public FreifeldWertlistColumnDefinition(string wert)
    {
        _wert = wert;
    }

    public string Wert
    {
        get => _wert;
        set
        {
            // Setting the same text, or null over null, raises no change.
            if (_wert == value) return;
            _wert = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// A list control without a display member shows the value's text this way. The result is null
    /// when Wert is null.
    /// </summary>
    public override string ToString() => Wert;
}
