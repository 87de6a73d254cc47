// Stand-in for the banking SDK's FinTS licence registration (not served by NuGet): keeps the token the program sets.
namespace Galvira.FinTS
{
    public static class FinLicense
    {
        public static string LicenseToken { get; private set; }

        public static void SetLicenseToken(string token)
        {
            LicenseToken = token;
        }
    }
}
