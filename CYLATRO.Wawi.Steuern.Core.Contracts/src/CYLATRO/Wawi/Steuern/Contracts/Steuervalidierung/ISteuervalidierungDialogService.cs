namespace CYLATRO.Wawi.Steuern.Contracts.Steuervalidierung;

/// <summary>
/// Shows the findings of the tax settings' validation to the user (at login).
/// </summary>
public interface ISteuervalidierungDialogService
{
    /// <summary>
    /// Shows the findings in a dialog; shows nothing when there are none or the validation is switched off.
    /// </summary>
    void ShowMeldungen();
}
