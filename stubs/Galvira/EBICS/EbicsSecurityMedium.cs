// Stand-in for the banking SDK's EBICS security medium of a contact (not served by NuGet). The stand-in keeps no keys:
// selecting the contact's medium fails, so no order is signed or sent.
namespace Galvira.EBICS
{
    internal sealed class EbicsSecurityMedium : IEbicsSecurityMedium
    {
        public EbicsSecurityMedium(EbicsSecurityMediumType type)
        {
            SecurityMediumType = type;
        }

        public EbicsSecurityMediumType SecurityMediumType { get; }

        public string SecurityMediumID { get; private set; }

        public EbicsSecurityMediumState State { get; private set; } = EbicsSecurityMediumState.Locked;

        public EbicsSecurityMediumErrorCode LastError { get; private set; }

        public bool Select(string mediumId)
        {
            SecurityMediumID = mediumId;
            LastError = EbicsSecurityMediumErrorCode.MediumNotFound;
            return false;
        }

        public bool Authenticate(string password)
        {
            LastError = EbicsSecurityMediumErrorCode.NoKeys;
            return false;
        }

        public void Release()
        {
            State = EbicsSecurityMediumState.Locked;
        }
    }
}
