// Stand-in: the table of the program's phrases by number, which the first commit does not hold (the numbers are those of
// its hidden strings). It decodes nothing: each phrase reads as a placeholder naming its number.
namespace mellaRel.Statics
{
    /// <summary>
    /// The program's phrases by number.
    /// </summary>
    public static class cylatroPhrasesHelper
    {
        /// <summary>
        /// The placeholder "#&lt;number&gt;" for the phrase with that number.
        /// </summary>
        public static string GetPhrase(int nPhrase)
        {
            return "#" + nPhrase;
        }
    }
}
