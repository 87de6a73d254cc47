using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

namespace CYLATRO.Wawi.Editors.Contracts.Adresse
{
    /// <summary>
    /// The answer of the address editor: whether the user confirmed it, the address it was opened with and the one it
    /// was closed with.
    /// </summary>
    public class AdresseEditorResult
    {
        public AdresseEditorResult(bool wasSuccessful, TypisierteAdresseDto oldValue, TypisierteAdresseDto newValue)
        {
            WasSuccessful = wasSuccessful;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public bool WasSuccessful { get; }

        public TypisierteAdresseDto OldValue { get; }

        public TypisierteAdresseDto NewValue { get; }
    }
}
