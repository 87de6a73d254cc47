// Stand-in for the banking SDK's direct debit initiation (pain.008; not served by NuGet).
using System.Collections.Generic;

namespace Galvira.Sepa
{
    public sealed class SepaDirectDebitPaymentInitiation : SepaMessage
    {
        public override SepaMessageType MessageType => SepaMessageType.CustomerDirectDebitInitiation;

        public SepaPartyIdentification InitiatingParty { get; } = new SepaPartyIdentification();

        public List<SepaDirectDebitPaymentInformation> PaymentInformations { get; } = new List<SepaDirectDebitPaymentInformation>();
    }
}
