namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// The values an Amazon listing group starts with before its template is loaded: the article it lists.
    /// </summary>
    public class InitialAmazonGroupValues
    {
        public int ArtikelKey { get; set; }

        public string ArtikelNumber { get; set; }

        public string ArtikelName { get; set; }
    }
}
