// Stand-in for the banking SDK's builder of FinTS camt orders (not served by NuGet).
using Galvira.Swift;

namespace Galvira.FinTS
{
    public abstract class FinCamtOrderBuilder
    {
        protected FinCamtOrderBuilder(FinContact contact)
        {
            Contact = contact;
        }

        public FinContact Contact { get; }

        public abstract FinCamtStatement Build(FinAcct account, SwiftDate fromDate, SwiftDate toDate);
    }
}
