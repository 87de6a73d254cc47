// Stand-in for the banking SDK's errors of an EBICS security medium (not served by NuGet).
namespace Galvira.EBICS
{
    public enum EbicsSecurityMediumErrorCode
    {
        None,
        MediumNotFound,
        WrongPassword,
        NoKeys
    }
}
