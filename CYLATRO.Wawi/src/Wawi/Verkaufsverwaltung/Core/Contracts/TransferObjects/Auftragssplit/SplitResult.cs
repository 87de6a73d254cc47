namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Auftragssplit
{
    /// <summary>
    /// An order split's outcome: done, or the error's title and message.
    /// </summary>
    public class SplitResult : ISplitResult
    {
        private readonly string _errorTitel;
        private readonly string _errorMessage;

        public SplitResult(string errorTitel = null, string errorMessage = null)
        {
            _errorTitel = errorTitel;
            _errorMessage = errorMessage;
        }

        public bool HasError => _errorMessage != null;

        public string GetErrorTitel() => _errorTitel;

        public string GetErrorMessage() => _errorMessage;
    }
}
