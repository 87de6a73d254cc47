// Stand-in for the banking SDK's texts of EBICS security medium errors (not served by NuGet).
namespace Galvira.EBICS
{
    public static class EbicsSecurityMediumError
    {
        public static string GetErrorText(EbicsSecurityMediumType type, string mediumId, EbicsSecurityMediumErrorCode error)
        {
            return $"{type} {mediumId}: {error}";
        }
    }
}
