// Stand-in for the banking SDK's SEPA message (not served by NuGet): the content of a document.
namespace Galvira.Sepa
{
    public abstract class SepaMessage
    {
        public abstract SepaMessageType MessageType { get; }
    }
}
