// Stand-in for the banking SDK's optional flag (not served by NuGet): not set, true or false.
namespace Galvira.Sepa
{
    public enum SepaTriState
    {
        Default,
        True,
        False,
    }
}
