using System;

namespace melveFen.Staging.EbayVorlagenVerwaltung.Presentation
{
    /// <summary>
    /// A failed template upload: the message to show, whether a retry is offered, and the handler's answer.
    /// </summary>
    public class UploadFailedEventArgs : EventArgs
    {
        public UploadFailedEventArgs(string message, bool canRetry)
        {
            this.Message = message;
            this.CanRetry = canRetry;
        }

        public string Message { get; }

        public bool CanRetry { get; }

        public bool RetryUpload { get; set; }
    }
}
