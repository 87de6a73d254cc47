// Stand-in: the obfuscator's string table behind the localisation; the first commit does not hold it. It decodes
// nothing: each string reads as a placeholder naming its number.
namespace mellaRel.Language.Localisation
{
    /// <summary>
    /// The localised texts by their hidden numbers.
    /// </summary>
    public class Translation
    {
        /// <summary>The one table.</summary>
        public static Translation Instance { get; } = new Translation();

        /// <summary>
        /// The placeholder "#&lt;number&gt;" for the hidden text with that number.
        /// </summary>
        public string GetLocalization(int n)
        {
            return "#" + n;
        }
    }
}
