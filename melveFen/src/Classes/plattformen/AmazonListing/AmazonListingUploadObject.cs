using System.Collections.Generic;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// One feed of new listings for Amazon: the stock file (flat file) of a group's waiting items, the items it holds and
    /// the images that go with it.
    /// </summary>
    public class AmazonListingUploadObject
    {
        /// <summary>
        /// The group's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The text of the stock file.
        /// </summary>
        public string LagerBestandsdatei { get; set; }

        public List<int> lkItem { get; set; } = new List<int>();

        public List<int> lkArtikelbild { get; set; } = new List<int>();
    }
}
