/*
 * Wraps a display string so that list-view combo editing shows it through ToString.
 */
namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.UserClientLayoutMigration;

internal class ComboBoxViewModel
{
    private readonly string _displayString;

    public ComboBoxViewModel(string displayString)
    {
        this._displayString = displayString;
    }

    public override string ToString()
    {
        return this._displayString;
    }
}
