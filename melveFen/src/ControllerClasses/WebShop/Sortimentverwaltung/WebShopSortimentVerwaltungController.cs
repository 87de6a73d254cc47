using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Models.MVCModels.WebShop.Sortimentverwaltung;
using prireTec;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;

namespace melveFen.ControllerClasses.WebShop.Sortimentverwaltung
{
    /// <summary>
    /// The web shop assortment management: a web shop takes over the assortment of another shop, and with it the
    /// pictures of a shop or an eBay account.
    /// </summary>
    public static class WebShopSortimentVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new WebShopSortimentVerwaltungForm(CreateViewModel());
            frm.ShowDialog(Classes.CppConnector.CppConnector.Instance.MainWindow);
        }

        /// <summary>The shops of tShop, and as channels of pictures those shops and the active eBay accounts.</summary>
        public static IWebShopSortimentVerwaltungViewModel CreateViewModel()
        {
            List<IWebShopColumnDef> shops = DB.getDataRows("SELECT kShop, cName FROM dbo.tShop ORDER BY cName").Rows.Cast<DataRow>()
                .Select(row => (IWebShopColumnDef)new WebShopColumnDef(Convert.ToInt32(row["kShop"]), Convert.ToString(row["cName"])))
                .ToList();
            List<IAusgabeWeg> ausgabeWege = shops.Select(shop => (IAusgabeWeg)new AusgabeWeg(shop.ShopPk, shop.ShopName, false))
                .Concat(DB.getDataRows("SELECT kEbayuser, Name FROM dbo.ebay_user WHERE ebay_user.nGesperrt = 0 ORDER BY ebay_user.kEbayuser").Rows.Cast<DataRow>()
                    .Select(row => (IAusgabeWeg)new AusgabeWeg(Convert.ToInt32(row["kEbayuser"]), "eBay: " + Convert.ToString(row["Name"]), true)))
                .ToList();
            return new WebShopSortimentVerwaltungViewModel(shops, ausgabeWege);
        }

        /// <summary>
        /// The articles of the chosen shop that the web shop does not hold yet come into it, marked to be sent to it
        /// (cInet 'Y'); with pictures, the chosen channel's pictures follow. Gives the number of articles taken over.
        /// </summary>
        internal static int AdoptSortiment(IWebShopSortimentVerwaltungDetailsViewModel detail)
        {
            int nArtikel = DB.executeNonQuery(@"INSERT INTO dbo.tArtikelShop (kArtikel, kShop, cInet)
                                    SELECT quelle.kArtikel, @kShopZiel, 'Y'
                                    FROM dbo.tArtikelShop quelle
                                    WHERE quelle.kShop = @kShopQuelle
                                    AND NOT EXISTS (SELECT * FROM dbo.tArtikelShop ziel WHERE ziel.kArtikel = quelle.kArtikel AND ziel.kShop = @kShopZiel)",
                new pelriTix("@kShopZiel", detail.Shop.ShopPk),
                new pelriTix("@kShopQuelle", detail.SelectedWebShopsToAdoptSortimentFrom.ShopPk));

            if (detail.AdoptPictures)
            {
                new AdoptPicturesExecutionService().AdoptPicturesFromWebShopSortimentverwaltung(detail.Shop.ShopPk, detail.SelectedOutputChannelsToAdoptPicturesFrom);
            }

            return nArtikel;
        }
    }
}
