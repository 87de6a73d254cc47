// Stand-in for the banking SDK's kinds of EBICS security media (not served by NuGet): where a subscriber's keys are kept.
namespace Galvira.EBICS
{
    public enum EbicsSecurityMediumType
    {
        None,
        Undefined,
        File,
        Ddv,
        SmartCard,
        KeyStore,
        RAM,
        E002RAM,
        DNG,
        Token,
        NPKIRING,
        OTHERS
    }
}
