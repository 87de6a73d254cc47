// Stand-in for the banking SDK's direction of an EBICS order (not served by NuGet).
namespace Galvira.EBICS
{
    public enum EbicsTransferType
    {
        Download,
        Upload,
    }
}
