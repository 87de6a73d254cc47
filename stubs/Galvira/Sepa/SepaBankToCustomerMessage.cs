// Stand-in for the banking SDK's bank-to-customer message (camt.052, camt.053, camt.054; not served by NuGet).
using System.Collections.Generic;

namespace Galvira.Sepa
{
    public sealed class SepaBankToCustomerMessage : SepaMessage
    {
        private readonly SepaMessageType _messageType;

        public SepaBankToCustomerMessage(SepaMessageType messageType)
        {
            _messageType = messageType;
        }

        public override SepaMessageType MessageType => _messageType;

        public List<SepaStatement> Statements { get; } = new List<SepaStatement>();

        /// <summary>True when the message holds no statement.</summary>
        public bool IsEmpty => Statements.Count == 0;
    }
}
