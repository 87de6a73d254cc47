// Stand-in for the banking SDK's builder of the FinTS movements order (not served by NuGet).
using Galvira.Swift;

namespace Galvira.FinTS
{
    public sealed class FinAcctMvmtsSpecifiedPeriodBuilder
    {
        public FinAcctMvmtsSpecifiedPeriodBuilder(FinContact contact)
        {
            Contact = contact;
        }

        public FinContact Contact { get; }

        public FinAcctMvmtsSpecifiedPeriod Build(FinAcct account, bool allAccounts, SwiftDate fromDate, SwiftDate toDate)
        {
            return new FinAcctMvmtsSpecifiedPeriod(account, allAccounts, fromDate, toDate);
        }
    }
}
