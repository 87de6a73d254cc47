// Stand-in for the banking SDK's credit transfer initiation (pain.001; not served by NuGet).
using System.Collections.Generic;

namespace Galvira.Sepa
{
    public sealed class SepaCreditTransferPaymentInitiation : SepaMessage
    {
        public override SepaMessageType MessageType => SepaMessageType.CustomerCreditTransferInitiation;

        public SepaPartyIdentification InitiatingParty { get; } = new SepaPartyIdentification();

        public List<SepaCreditTransferPaymentInformation> PaymentInformations { get; } = new List<SepaCreditTransferPaymentInformation>();
    }
}
