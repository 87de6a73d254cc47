// Stand-in for the banking SDK's list of known SEPA message versions (not served by NuGet).
namespace Galvira.Sepa
{
    public enum SepaWellKnownMessageInfos
    {
        None,
        pain_001_001_03,
        pain_001_002_03,
        pain_001_003_03,
        pain_001_001_09,
        pain_008_001_02,
        camt_052_001_02,
        camt_053_001_02,
        camt_054_001_02,
        camt_052_001_08,
        camt_053_001_08,
        camt_054_001_08,
    }
}
