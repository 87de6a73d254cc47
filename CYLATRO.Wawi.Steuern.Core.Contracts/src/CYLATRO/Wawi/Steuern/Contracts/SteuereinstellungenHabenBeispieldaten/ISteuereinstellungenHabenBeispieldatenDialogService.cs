namespace CYLATRO.Wawi.Steuern.Contracts.SteuereinstellungenHabenBeispieldaten;

/// <summary>
/// Tells the user that the tax settings still hold the sample data loaded with the tax management.
/// </summary>
public interface ISteuereinstellungenHabenBeispieldatenDialogService
{
    void ShowDialog();
}
