// Stand-in for the banking SDK's EBICS security medium (not served by NuGet): holds a subscriber's keys, unlocked by its
// password or PIN.
namespace Galvira.EBICS
{
    public interface IEbicsSecurityMedium
    {
        EbicsSecurityMediumType SecurityMediumType { get; }

        string SecurityMediumID { get; }

        EbicsSecurityMediumState State { get; }

        EbicsSecurityMediumErrorCode LastError { get; }

        bool Select(string mediumId);

        bool Authenticate(string password);

        void Release();
    }
}
