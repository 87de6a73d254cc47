// Stand-in for the banking SDK's builder of the FinTS camt statement order (not served by NuGet).
using Galvira.Swift;

namespace Galvira.FinTS
{
    public sealed class FinCamtStatementBuilder : FinCamtOrderBuilder
    {
        public FinCamtStatementBuilder(FinContact contact)
            : base(contact)
        {
        }

        public override FinCamtStatement Build(FinAcct account, SwiftDate fromDate, SwiftDate toDate)
        {
            return new FinCamtStatement(account, fromDate, toDate);
        }
    }
}
