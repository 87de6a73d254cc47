// Stand-in for the banking SDK's sequence of a direct debit (not served by NuGet): first or recurring.
namespace Galvira.Sepa
{
    public enum SepaSequenceType
    {
        FRST,
        RCUR,
    }
}
