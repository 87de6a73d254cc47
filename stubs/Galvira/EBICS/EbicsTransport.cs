// Stand-in for the banking SDK's EBICS transport (not served by NuGet): the HTTPS connection to the bank's server, which
// the stand-in does not make.
namespace Galvira.EBICS
{
    public sealed class EbicsTransport
    {
    }
}
