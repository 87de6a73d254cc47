namespace melveFen.Classes.Retouren.Services
{
    /// <summary>	What a change of a return came to: whether it failed, and the message that says why. </summary>
    public class UpdateRetoureResult
    {
        public UpdateRetoureResult(bool hasErrors, string message)
        {
            HasErrors = hasErrors;
            Message = message;
        }

        public bool HasErrors { get; }

        public string Message { get; }
    }
}
