// Stand-in for the banking SDK's EBICS smart card reader with its own PIN pad (not served by NuGet).
namespace Galvira.EBICS
{
    public interface IEbicsSecurityMediumClass2 : IEbicsSecurityMedium
    {
        bool IsClass2 { get; }

        bool AuthenticateSecure();
    }
}
