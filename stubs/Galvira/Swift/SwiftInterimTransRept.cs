// Stand-in for the banking SDK's interim transaction report (MT942, the pending bookings; not served by NuGet).
namespace Galvira.Swift
{
    public sealed class SwiftInterimTransRept : Swift9xxBase
    {
        public SwiftInterimTransRept()
            : base(942)
        {
        }
    }
}
