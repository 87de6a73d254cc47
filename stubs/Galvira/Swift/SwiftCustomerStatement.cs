// Stand-in for the banking SDK's customer statement (MT940; not served by NuGet).
namespace Galvira.Swift
{
    public sealed class SwiftCustomerStatement : Swift9xxBase
    {
        public SwiftCustomerStatement()
            : base(940)
        {
        }
    }
}
