// Stand-in for the banking SDK's status of a statement entry (not served by NuGet).
namespace Galvira.Sepa
{
    public enum SepaStatementEntryStatus
    {
        /// <summary>The entry has no status.</summary>
        Null,
        /// <summary>BOOK</summary>
        Booked,
        /// <summary>PDNG</summary>
        Pending,
        /// <summary>INFO</summary>
        Informational,
    }
}
