// Stand-in: the translated texts of the user interface by key; the first commit holds neither the class nor its texts, so a
// key reads as itself.
namespace mellaRel
{
    /// <summary>
    /// Die übersetzten Texte der Oberfläche, nach Schlüssel.
    /// </summary>
    public static class cylatroResourcenKategorieTranslation
    {
        /// <summary>
        /// Der Text zum Schlüssel.
        /// </summary>
        public static string GetResources(string cSchluessel)
        {
            return cSchluessel;
        }
    }
}
