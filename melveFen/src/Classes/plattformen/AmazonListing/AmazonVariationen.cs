/*
 * One Amazon variation: its key, its name and the id of the field that takes its values.
 */
namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// A row of pf_amazon_variationen.
    /// </summary>
    public class AmazonVariationen : IAmazonVariationen
    {
        public int kAmazonVariationen { get; set; }

        public string cName { get; set; }

        public string cItemId { get; set; }
    }
}
