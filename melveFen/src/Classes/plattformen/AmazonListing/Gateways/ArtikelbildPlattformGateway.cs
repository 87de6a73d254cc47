using System;
using System.Collections.Generic;
using System.Data;
using melveFen.Classes.Update.Tasks.Verschiedenes.Bildermigration;
using melveFen.Forms.Amazon.AmazonListing;
using prireTec;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    /// <summary>
    /// Reads the article's images for Amazon: its links in tArtikelbildPlattform on the Amazon platform (50, as the image
    /// migration gives every image one), in their order.
    /// </summary>
    public class ArtikelbildPlattformGateway : IArtikelbildPlattformGateway
    {
        public List<AmazonImage> GetImagekeysOfArtikel(int artikelKey)
        {
            var images = new List<AmazonImage>();
            foreach (DataRow row in DB.getDataRows("SELECT kBild, nNr FROM dbo.tArtikelbildPlattform WHERE kArtikel = @kArtikel AND kPlattform = @kPlattform AND kShop = 0 ORDER BY nNr",
                                                   new pelriTix("@kArtikel", artikelKey), new pelriTix("@kPlattform", (int)PlattformTyp.Amazon)).Rows)
            {
                images.Add(new AmazonImage { BildKey = Convert.ToInt32(row["kBild"]), Nummer = Convert.ToInt32(row["nNr"]) });
            }
            return images;
        }
    }
}
