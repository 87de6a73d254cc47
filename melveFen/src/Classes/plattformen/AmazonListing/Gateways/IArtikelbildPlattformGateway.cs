/*
 * Fetches the AmazonImage entries of one Artikel key as a list.
 */
using System.Collections.Generic;
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    public interface IArtikelbildPlattformGateway
    {
        List<AmazonImage> GetImagekeysOfArtikel(int artikelKey);
    }
}
