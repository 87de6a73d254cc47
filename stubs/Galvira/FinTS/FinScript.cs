// Stand-in for the banking SDK's FinTS scripting settings (not served by NuGet).
namespace Galvira.FinTS
{
    public static class FinScript
    {
        /// <summary>Whether the script's message window closes by itself at the end.</summary>
        public static bool AutoCloseDocket { get; set; } = true;
    }
}
