/*
 * Copies picture assignments into a web shop from another channel, inserting rows that keep the
 * source's picture, item and nNr but are set to platform 2, the target shop, nInet 1 and kEbayUser
 * 0. An eBay channel supplies rows with its Pk as kEbayUser and platform 30; any other channel
 * supplies rows with its Pk as kShop and platform 2. An item that already has any platform 2
 * picture row in the target shop is skipped whole, so existing pictures are never merged with
 * copied ones.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using prireTec.classes.Models.ProxyBase.Interfaces;

namespace melveFen.ControllerClasses.WebShop.Sortimentverwaltung;

internal class AdoptPicturesExecutionService
{
    internal void AdoptPicturesFromWebShopSortimentverwaltung(int shopToAdoptFor, IAusgabeWeg outputChannelsToAdoptPicturesFrom)
    {
        if (outputChannelsToAdoptPicturesFrom.IsTypeEbay)
        {
            // For eBay, the platform 30 rows of that user become platform 2 rows; kPlattform is
            // written as the literal 2 rather than copied.
            DB.executeNonQuery(@"INSERT INTO dbo.tArtikelBildPlattform (kBild, kArtikel, kPlattform, kShop, nNr, nInet, kEbayUser) 
                                    SELECT kBild, kArtikel, 2 AS kPlattform, @ShopToAdoptFor as kShop, nNr, 1, 0 AS kEbayUser
                                    FROM dbo.tArtikelBildPlattform t1 
                                    WHERE t1.kEbayUser = @EbayUserToAdoptFrom AND t1.kPlattform = 30
                                    AND NOT EXISTS (SELECT * FROM dbo.tArtikelBildPlattform t2 WHERE t2.kArtikel = t1.kArtikel AND t2.kshop = @ShopToAdoptFor AND t2.kPlattform = 2)",
                new pelriTix("@ShopToAdoptFor", shopToAdoptFor), new pelriTix("@EbayUserToAdoptFrom", outputChannelsToAdoptPicturesFrom.Pk));
        }
        else
        {
            // Here kPlattform is copied from the source row, which the WHERE clause pins to
            // @ShopPlattform, that is 2.
            DB.executeNonQuery(@"INSERT INTO tArtikelBildPlattform (kBild,kArtikel,kPlattform,kShop,nNr,nInet, kEbayUser) 
                                    SELECT kBild,kArtikel,kPlattform, @ShopToAdoptFor as kShop, nNr, 1, 0 AS kEbayUser
                                    FROM tArtikelBildPlattform t1 
                                    WHERE t1.kShop = @ShopToAdoptFrom
                                    AND NOT EXISTS (Select * from tArtikelBildPlattform t2 WHERE t2.kArtikel = t1.kArtikel AND t2.kshop = @ShopToAdoptFor AND t2.kPlattform = @ShopPlattform)
                                    AND t1.kPlattform = @ShopPlattform;",
                new pelriTix("@ShopToAdoptFor", shopToAdoptFor),
                new pelriTix("@ShopToAdoptFrom", outputChannelsToAdoptPicturesFrom.Pk),
                new pelriTix("@ShopPlattform", 2));
        }

        // Category pictures follow the same skip rule per category and are copied for both kinds
        // of channel, always selecting source rows by kShop = Pk and platform 2.
        DB.executeNonQuery(@"INSERT INTO tKategorieBildPlattform (kBild,kKategorie,kPlattform,kShop,nNr,nInet) 
                                    SELECT kBild, kKategorie, kPlattform, @ShopToAdoptFor as kShop, nNr, 1
                                    FROM tKategorieBildPlattform t1 
                                    WHERE t1.kShop = @ShopToAdoptFrom
                                    AND NOT EXISTS (Select * from tKategorieBildPlattform t2 WHERE t2.kKategorie = t1.kKategorie AND t2.kshop = @ShopToAdoptFor AND t2.kPlattform = @ShopPlattform)
                                    AND t1.kPlattform = @ShopPlattform;",
            new pelriTix("@ShopToAdoptFor", shopToAdoptFor),
            new pelriTix("@ShopToAdoptFrom", outputChannelsToAdoptPicturesFrom.Pk),
            new pelriTix("@ShopPlattform", 2));
    }

    /// <summary>
    /// Copies the picture assignments of the given articles from a sales channel into a web shop, as
    /// <see cref="AdoptPicturesFromWebShopSortimentverwaltung"/> does for all articles: an article that already has
    /// a picture in the target shop keeps its pictures.
    /// </summary>
    internal void AdoptPicturesForArtikel(IReadOnlyList<int> artikel, int shopToAdoptFor, IAusgabeWeg outputChannelToAdoptPicturesFrom)
    {
        // One parameter per item keeps the IN list parameterised: for items [17, 42] the list is
        // "@kArtikel0, @kArtikel1" with @kArtikel0 = 17 and @kArtikel1 = 42.
        string artikelIn = string.Join(", ", artikel.Select((kArtikel, i) => "@kArtikel" + i));
        var parameter = artikel.Select((kArtikel, i) => new pelriTix("@kArtikel" + i, kArtikel))
            .Concat(new[] { new pelriTix("@ShopToAdoptFor", shopToAdoptFor), new pelriTix("@AdoptFrom", outputChannelToAdoptPicturesFrom.Pk) })
            .ToArray();
        // Only one of two fixed fragments is spliced into the SQL, matching the source filters of
        // the method above; no category pictures are copied here.
        string quelle = outputChannelToAdoptPicturesFrom.IsTypeEbay ? "t1.kEbayUser = @AdoptFrom AND t1.kPlattform = 30" : "t1.kShop = @AdoptFrom AND t1.kPlattform = 2";
        DB.executeNonQuery(@"INSERT INTO dbo.tArtikelBildPlattform (kBild, kArtikel, kPlattform, kShop, nNr, nInet, kEbayUser)
                                    SELECT kBild, kArtikel, 2 AS kPlattform, @ShopToAdoptFor AS kShop, nNr, 1, 0 AS kEbayUser
                                    FROM dbo.tArtikelBildPlattform t1
                                    WHERE " + quelle + @" AND t1.kArtikel IN (" + artikelIn + @")
                                    AND NOT EXISTS (SELECT * FROM dbo.tArtikelBildPlattform t2 WHERE t2.kArtikel = t1.kArtikel AND t2.kShop = @ShopToAdoptFor AND t2.kPlattform = 2)",
            parameter);
    }
}
