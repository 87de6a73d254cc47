// Stand-in for the banking SDK's FinTS security media (not served by NuGet): where a contact keeps its key or how it signs.
namespace Galvira.FinTS
{
    public enum FinSecurityMediaType
    {
        None,
        NoKeyFileUsedForPinTan,
        PhotoTAN,
        LocalFile,
        KeyFile,
        MediumKeyFile,
        CrcKeyFile,
        KeyFileStoredInQuadeDor,
        ChipCard,
        SmartCard,
        Internal,
        Void
    }
}
