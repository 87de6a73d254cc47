// Stand-in for the banking SDK's EBICS licence registration (not served by NuGet): keeps the token the program sets.
namespace Galvira.EBICS
{
    public static class EbicsLicense
    {
        public static string LicenseToken { get; private set; }

        public static void SetLicenseToken(string token)
        {
            LicenseToken = token;
        }
    }
}
