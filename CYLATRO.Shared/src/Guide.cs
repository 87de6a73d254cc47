namespace CYLATRO.Shared
{
    /// <summary>
    /// Links into the program's online documentation.
    /// </summary>
    public static class Guide
    {
        /// <summary>The documentation link a screen names in its resources; the documentation site is not part of the build.</summary>
        public static string GetDocumentationLink(string link)
        {
            return link;
        }
    }
}
