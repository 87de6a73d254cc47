namespace CYLATRO.Data.Contracts.TransferObjects.Artikel
{
    /// <summary>
    /// The ASIN of an item on one Amazon platform.
    /// </summary>
    public class ArtikelAmazonAsinDto
    {
        /// <summary>
        /// The platform's host name, e.g. "amazon.de".
        /// </summary>
        public string PlattformID { get; set; }

        public string Asin { get; set; }
    }
}
