// Stand-in: the obfuscator's replaced texts that the first commit reads (Replacements.ReplacementNNNNNNNN) and holds in no
// file; each is a placeholder, never text, so the statements and paths built from them fail or find nothing.
namespace btFy13pd5uf4WC4h18
{
    /// <summary>
    /// The texts the obfuscator took out of the update tasks, as the build meets hidden strings (shared/DESIGN.md):
    /// <c>#</c> and the text's name.
    /// </summary>
    internal static class Replacements
    {
        // Stand-in: hidden text.
        internal const string Replacement00068762 = "#Replacement00068762";
        // Stand-in: hidden text.
        internal const string Replacement03205022 = "#Replacement03205022";
        // Stand-in: hidden text.
        internal const string Replacement03205050 = "#Replacement03205050";
        // Stand-in: hidden text.
        internal const string Replacement03205074 = "#Replacement03205074";
        // Stand-in: hidden text.
        internal const string Replacement03205136 = "#Replacement03205136";
        // Stand-in: hidden text.
        internal const string Replacement03205174 = "#Replacement03205174";
        // Stand-in: hidden text.
        internal const string Replacement03205222 = "#Replacement03205222";
        // Stand-in: hidden text.
        internal const string Replacement03205678 = "#Replacement03205678";
        // Stand-in: hidden text.
        internal const string Replacement03205702 = "#Replacement03205702";
        // Stand-in: hidden text.
        internal const string Replacement03206078 = "#Replacement03206078";
        // Stand-in: hidden text.
        internal const string Replacement03968396 = "#Replacement03968396";
        // Stand-in: hidden text.
        internal const string Replacement03968604 = "#Replacement03968604";
        // Stand-in: hidden text.
        internal const string Replacement03968642 = "#Replacement03968642";
    }
}
