// Stand-in for the banking SDK's description of a SEPA message version (not served by NuGet): its XML namespace, its
// kind, and the empty message of that kind.
using System;

namespace Galvira.Sepa
{
    public sealed class SepaMessageInfo
    {
        private const string IsoPrefix = "urn:iso:std:iso:20022:tech:xsd:";

        private SepaMessageInfo(string name)
        {
            Name = name;
            MessageType = GetMessageType(name);
        }

        /// <summary>e.g. "pain.001.001.03".</summary>
        public string Name { get; }

        public string Namespace => IsoPrefix + Name;

        public SepaMessageType MessageType { get; }

        public static SepaMessageInfo Create(SepaWellKnownMessageInfos wellKnown)
        {
            if (wellKnown == SepaWellKnownMessageInfos.None)
            {
                throw new ArgumentException("No message info", nameof(wellKnown));
            }

            return new SepaMessageInfo(wellKnown.ToString().Replace('_', '.'));
        }

        /// <summary>The message info of an XML namespace or of a ZKA format name ("urn:iso:...:pain.001.001.03",
        /// "pain.001.001.03.xsd", "sepade.pain.001.001.03.xsd").</summary>
        public static SepaMessageInfo FromName(string name)
        {
            var wellKnown = GetZkaWellKnownMessageInfo(name);
            return wellKnown == SepaWellKnownMessageInfos.None ? null : Create(wellKnown);
        }

        /// <summary>The known message version that a bank's format name names, or None.</summary>
        public static SepaWellKnownMessageInfos GetZkaWellKnownMessageInfo(string format)
        {
            if (string.IsNullOrWhiteSpace(format))
            {
                return SepaWellKnownMessageInfos.None;
            }

            foreach (SepaWellKnownMessageInfos value in Enum.GetValues(typeof(SepaWellKnownMessageInfos)))
            {
                if (value != SepaWellKnownMessageInfos.None && format.IndexOf(value.ToString().Replace('_', '.'), StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return value;
                }
            }

            return SepaWellKnownMessageInfos.None;
        }

        /// <summary>A new empty message of this kind.</summary>
        public SepaMessage NewMessage()
        {
            switch (MessageType)
            {
                case SepaMessageType.CustomerCreditTransferInitiation:
                    return new SepaCreditTransferPaymentInitiation();
                case SepaMessageType.CustomerDirectDebitInitiation:
                    return new SepaDirectDebitPaymentInitiation();
                case SepaMessageType.BankToCustomerStatement:
                case SepaMessageType.BankToCustomerAccountReport:
                case SepaMessageType.BankToCustomerDebitCreditNotification:
                    return new SepaBankToCustomerMessage(MessageType);
                default:
                    throw new NotSupportedException("Message " + Name + " is not supported");
            }
        }

        private static SepaMessageType GetMessageType(string name)
        {
            if (name.StartsWith("pain.001", StringComparison.Ordinal)) return SepaMessageType.CustomerCreditTransferInitiation;
            if (name.StartsWith("pain.002", StringComparison.Ordinal)) return SepaMessageType.CustomerPaymentStatusReport;
            if (name.StartsWith("pain.008", StringComparison.Ordinal)) return SepaMessageType.CustomerDirectDebitInitiation;
            if (name.StartsWith("camt.052", StringComparison.Ordinal)) return SepaMessageType.BankToCustomerAccountReport;
            if (name.StartsWith("camt.053", StringComparison.Ordinal)) return SepaMessageType.BankToCustomerStatement;
            if (name.StartsWith("camt.054", StringComparison.Ordinal)) return SepaMessageType.BankToCustomerDebitCreditNotification;
            return SepaMessageType.Null;
        }
    }
}
