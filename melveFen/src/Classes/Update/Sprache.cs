// Stands in for the obfuscator's string decoder that the update tasks call (Sprache.Translate): it decodes nothing.
namespace melveFen.Classes.Update
{
    /// <summary>
    /// The update tasks' hidden texts, known by their number.
    /// </summary>
    internal static class Sprache
    {
        /// <summary>Stand-in: a placeholder naming the number, never the text.</summary>
        public static string Translate(int nummer)
        {
            return "#" + nummer;
        }
    }
}
