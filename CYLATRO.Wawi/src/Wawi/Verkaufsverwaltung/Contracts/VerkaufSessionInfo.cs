namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts
{
    /// <summary>
    /// Whether an edit session of a sales document was started, and if not, the message that says who holds it.
    /// </summary>
    public class VerkaufSessionInfo
    {
        private readonly string _messageTitel;
        private readonly string _message;

        public VerkaufSessionInfo(bool startSession, string messageTitel = null, string message = null)
        {
            StartSession = startSession;
            _messageTitel = messageTitel;
            _message = message;
        }

        public bool StartSession { get; }

        public string GetMessageTitel() => _messageTitel;

        public string GetMessage() => _message;
    }
}
