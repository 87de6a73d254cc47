// Stand-in: the obfuscator's module initializer; the first commit does not hold it. It sets nothing up.
namespace ModuleBootstrap
{
    /// <summary>
    /// The obfuscator's module start.
    /// </summary>
    internal static class Initializer
    {
        /// <summary>
        /// Runs the module start; the stand-in does nothing.
        /// </summary>
        internal static void Run()
        {
        }
    }
}
