using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Validation
{
    /// <summary>
    /// Shows what checking a sales document found, in the window of the document's details.
    /// </summary>
    public interface IValidationErrorsDialogService
    {
        void ShowErrors(IValidationResult validationResult, string windowSettings);

        /// <summary>The name under which the invoice details' window keeps its settings.</summary>
        string GetWindowSettingsRechnungdetails();
    }
}
