namespace CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.Models
{
    /// <summary>
    /// One notification of an answer of Amazon's shipping API (or of the client about its call).
    /// </summary>
    public class Notification
    {
        public string Code { get; set; }

        public string Message { get; set; }

        public string ShortMessage { get; set; }
    }
}
