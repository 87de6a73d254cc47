// ReSharper disable once CheckNamespace
namespace CYLATRO.Web.Shipping.BaseContracts
{
    public class Message
    {
        public Message()
        {
        }

        /// <summary>
        /// Only MessageContent is set here; code and short text stay null, MessageSource reads as
        /// DHL because its value is 0, and Status is Ok.
        /// </summary>
        public Message(string message)
        {
            MessageContent = message;
        }

        /// <summary>
        /// The long text is stored in MessageContent, as there is no separate long-text property.
        /// </summary>
        public Message(string messageLong, string messageShort, string messageCode, MessageSource messageSource, Status status)
        {
            MessageCode      = messageCode;
            MessageShort     = messageShort;
            MessageContent      = messageLong;
            MessageSource    = messageSource;
            Status           = status;
        }

        /// <summary>
        /// Status defaults to Ok, so messages built this way rank lowest when Response.AddMessages
        /// looks for the highest severity.
        /// </summary>
        public Message(string messageLong, string messageShort, string messageCode, MessageSource messageSource) : this(messageLong, messageShort, messageCode, messageSource, Status.Ok)
        {
        }

        public string MessageCode { get; set; }

        public string MessageShort { get; set; }

        public string MessageContent { get; set; }

        public MessageSource MessageSource { get; set; }

        public Status Status { get; set; }

        /// <summary>
        /// Each read builds a new instance, so a caller changing it does not affect other callers.
        /// </summary>
        public static Message TimeoutMessage => new Message("Timeout", "Timeout", "Timeout", MessageSource.CYLATROShipping, Status.Error);
    }
}
