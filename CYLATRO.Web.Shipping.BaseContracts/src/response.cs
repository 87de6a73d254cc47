/*
 * Collects Messages for a reply and keeps an overall Status beside them. Adding a message leaves
 * Status alone. The error helpers set it outright, Fatal for exceptions and Error for a Message,
 * while AddMessages only ever raises it. The list is created on first read, so Messages never
 * returns null, even after null is assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace CYLATRO.Web.Shipping.BaseContracts
{
    public class Response
    {
        /// <summary>
        /// May be null; only the Messages getter fills it.
        /// </summary>
        private List<Message> _messages;

        [DataMember]
        public Status Status { get; set; }

        [DataMember]
        public List<Message> Messages
        {
            get
            {
                return _messages ?? (_messages = new List<Message>());
            }

            set
            {
                _messages = value;
            }
        }

        public void AddMessage(string message)
        {
            if (this.Messages == null)
            {
                this.Messages = new List<Message>();
            }

            // The text becomes the long text with empty code and short text, and Status stays Ok.
            this.Messages.Add(new Message(message, string.Empty, string.Empty, MessageSource.CYLATROShipping));
        }

        public void AddMessage(Message message)
        {
            if (this.Messages == null)
            {
                this.Messages = new List<Message>();
            }

            this.Messages.Add(message);
        }

        public void AddErrorMessage(Exception exception)
        {
            this.AddMessage(new Message(exception.Message, string.Empty, string.Empty, MessageSource.CYLATROShipping));
            // Assigned directly, so any earlier status is overwritten rather than compared.
            this.Status = Status.Fatal;
        }

        public void AddErrorMessage(Exception exception, MessageSource source)
        {
            this.AddMessage(new Message(exception.Message, string.Empty, string.Empty, source));
            this.Status = Status.Fatal;
        }

        public void AddErrorMessage(Message message)
        {
            this.AddMessage(message);
            // Assigned unconditionally, so an earlier Fatal becomes Error, and the message's own
            // Status is not consulted.
            this.Status = Status.Error;
        }

        public void AddMessages(IList<Message> messages)
        {
            // Max throws on an empty sequence, hence the count check. For example, with Status
            // Warning (10) and messages at Ok and Error, highest is Error (100), so Status becomes
            // Error; a Fatal status stays.
            if (messages.Count > 0)
            {
                // Raise the status to the highest severity of the list; it never lowers the status.
                var highest = messages.Max(c => c.Status);
                if (highest > this.Status)
                {
                    this.Status = highest;
                }
            }

            this.Messages.AddRange(messages);
        }

        public void ClearMessages()
        {
            // The list is replaced, not cleared, so a list obtained earlier from Messages keeps
            // its items, and Status is unchanged.
            this._messages = new List<Message>();
        }
    }
}
