// Stand-in for the banking SDK's sequence of a direct debit (not served by NuGet): first, recurring, final or one-off.
namespace Galvira.Sepa
{
    public enum SepaSequenceType
    {
        FRST,
        RCUR,
        FNAL,
        OOFF,
    }
}
