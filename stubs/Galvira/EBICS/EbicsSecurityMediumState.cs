// Stand-in for the banking SDK's state of an EBICS security medium (not served by NuGet).
namespace Galvira.EBICS
{
    public enum EbicsSecurityMediumState
    {
        Locked,
        Unlocked
    }
}
