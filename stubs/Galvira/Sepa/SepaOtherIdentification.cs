// Stand-in for the banking SDK's other identification of a party (not served by NuGet).
namespace Galvira.Sepa
{
    public sealed class SepaOtherIdentification
    {
        public string Identification { get; set; }
    }
}
