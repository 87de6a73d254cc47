// Stand-in: the obfuscator's start call at the top of protected methods; the first commit does not hold it. It does
// nothing.
namespace cJxwT5Abi5ieaPFhYb
{
    /// <summary>
    /// The obfuscator's runtime start.
    /// </summary>
    internal static class VGBw0HDkD6ecRxNgrT
    {
        internal static void eQ0wbr4ziwVcW()
        {
        }
    }
}
