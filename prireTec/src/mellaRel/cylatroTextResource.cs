// Stand-in: the lookup of the hidden texts in a resource by their number; the first commit does not hold it. It decodes
// nothing: each text reads as a placeholder naming its number.
namespace mellaRel
{
    /// <summary>
    /// The hidden texts of the forms, kept in a resource under their number.
    /// </summary>
    public static class cylatroTextResource
    {
        /// <summary>
        /// The placeholder "#&lt;number&gt;" for the hidden text with that number in the named resource.
        /// </summary>
        public static string getTextresourceFromResource(string cResource, int nNummer)
        {
            return "#" + nNummer;
        }
    }
}
