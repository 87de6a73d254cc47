// Stand-in for the banking SDK's result of one FinTS dialog step (not served by NuGet).
namespace Galvira.FinTS
{
    public sealed class FinDialogResult
    {
        public FinDialogResult(FinDialogResultCode code, string errorText = null, FinMessage lastMessage = null)
        {
            Code = code;
            ErrorText = errorText;
            LastMessage = lastMessage;
        }

        public FinDialogResultCode Code { get; }

        public string ErrorText { get; }

        public FinMessage LastMessage { get; }

        public bool IsSuccess => Code == FinDialogResultCode.Success;

        public bool IsCancelled => Code == FinDialogResultCode.Cancelled;

        /// <summary>Whether the step may simply be sent again (a busy bank).</summary>
        public bool Retry { get; set; }

        public bool MustChangePin { get; set; }

        public int ContinueWaitSeconds { get; set; }

        public string VopID { get; set; }

        public string VopOption { get; set; }

        public string VopResult { get; set; }

        public override string ToString()
        {
            return Code.ToString();
        }
    }
}
