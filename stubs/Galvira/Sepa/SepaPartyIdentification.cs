// Stand-in for the banking SDK's party (not served by NuGet): a name and an optional other id.
namespace Galvira.Sepa
{
    public sealed class SepaPartyIdentification
    {
        public string Name { get; set; }

        public SepaOtherIdentification OtherIdentification { get; } = new SepaOtherIdentification();
    }
}
