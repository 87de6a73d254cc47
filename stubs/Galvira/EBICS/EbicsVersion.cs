// Stand-in for the banking SDK's EBICS protocol versions (not served by NuGet).
namespace Galvira.EBICS
{
    public enum EbicsVersion
    {
        H003,
        H005,
        Auto25
    }
}
