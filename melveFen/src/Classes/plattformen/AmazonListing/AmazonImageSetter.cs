using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Fills the image items of a group (IsAnImage, in the template's order) with the keys of the article's Amazon images,
    /// the first image in the first item; items beyond the images are emptied. The key is the name under which the feed
    /// call uploads the image (CallAmazonSendeAngeboteNeu), so the stock file names each image by it.
    /// </summary>
    public class AmazonImageSetter : IAmazonImageSetter
    {
        private readonly IArtikelbildPlattformGateway _artikelbildPlattformGateway;

        public AmazonImageSetter(IArtikelbildPlattformGateway artikelbildPlattformGateway)
        {
            _artikelbildPlattformGateway = artikelbildPlattformGateway ?? throw new ArgumentNullException(nameof(artikelbildPlattformGateway));
        }

        public void SetImages(IAmazonGroup amazonGroup)
        {
            List<AmazonItem> imageItems = amazonGroup.Vorlage.Rows.Cast<DataRow>()
                .Select(row => amazonGroup.GetItemWithId(Convert.ToString(row[nameof(AmazonItem.Id)])))
                .Where(item => item != null && item.IsAnImage).ToList();
            if (imageItems.Count == 0)
            {
                return;
            }
            List<AmazonImage> images = _artikelbildPlattformGateway.GetImagekeysOfArtikel(amazonGroup.ArtikelKey).OrderBy(image => image.Nummer).ToList();
            for (int i = 0; i < imageItems.Count; i++)
            {
                imageItems[i].Wert = i < images.Count ? images[i].BildKey.ToString() : "";
            }
        }
    }
}
