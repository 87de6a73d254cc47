namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// An image of an article for Amazon: its key in tBild and its number among the article's Amazon images.
    /// </summary>
    public class AmazonImage
    {
        public int BildKey { get; set; }

        public int Nummer { get; set; }
    }
}
