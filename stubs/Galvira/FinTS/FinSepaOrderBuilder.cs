// Stand-in for the banking SDK's builder of FinTS SEPA transfer orders (HKCCS single, HKCCM collective; not served by
// NuGet). Which pain formats a bank takes comes from its parameter data, which only a synchronisation with the bank
// gives; this stand-in offers the formats of the German banks' current specification.
using Galvira.Sepa;

namespace Galvira.FinTS
{
    public sealed class FinSepaOrderBuilder
    {
        private FinSepaOrderBuilder(FinContact contact, string segmentType)
        {
            Contact = contact;
            SegmentType = segmentType;
        }

        public FinContact Contact { get; }

        public string SegmentType { get; }

        public string[] SupportedPainFormats { get; } = { "urn:iso:std:iso:20022:tech:xsd:pain.001.001.09", "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03" };

        /// <summary>Whether the bank books each transfer of a collective order on its own.</summary>
        public bool SingleBookgAllowed { get; set; }

        public static FinSepaOrderBuilder Create(FinContact contact, string segmentType)
        {
            return new FinSepaOrderBuilder(contact, segmentType);
        }

        /// <summary>The order carrying the pain document.</summary>
        public FinOrder Build(FinAcct account, SepaDocument document)
        {
            var order = new FinOrder(SegmentType, account);
            using (var stream = new System.IO.MemoryStream())
            {
                document.WriteDocument(stream);
                order.RequestData = stream.ToArray();
            }

            return order;
        }
    }
}
