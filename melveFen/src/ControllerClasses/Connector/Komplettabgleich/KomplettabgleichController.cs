using System.Collections.Generic;
using System.Linq;
using DialogResult = System.Windows.Forms.DialogResult;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.ControllerClasses.Connector.Komplettabgleich.Resources;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Connector.Komplettabgleich
{
    /// <summary>
    /// The complete sync of the connector shops (036's <c>CYLATRO_Komplettabgleich</c>): per shop, what is sent to it anew
    /// at its next sync. In no file of the first commit but its texts (<see cref="KomplettabgleichResources"/>); written
    /// from them, with the transfer marks that the first commit's code sets for a shop: an article of the shop
    /// <c>tArtikelShop.cInet</c> 'Y' (as the price calculation marks an article after its prices change, and the order
    /// import after a sale changes its stock), a category <c>tKategorieShop.cInet</c> 'Y', a picture of the shop
    /// (platform 2) <c>nInet</c> 1 (as the picture migrations and the picture take-over mark the pictures to be sent).
    /// </summary>
    public static class KomplettabgleichController
    {
        /// <summary>The shop platform of a picture link (tArtikelbildPlattform.kPlattform 2: a shop's).</summary>
        private const int PlattformShop = 2;

        /// <summary>
        /// Opens the dialog with the connector shops; saving marks what each shop gets anew and says so.
        /// </summary>
        public static void Run()
        {
            using var frm = new KomplettabgleichForm(LadeShops());
            if (frm.ShowDialog(Classes.CppConnector.CppConnector.Instance.MainWindow) != DialogResult.OK)
            {
                return;
            }

            if (Speichern(frm.Shops) > 0)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(KomplettabgleichResources.MessageBox_Komplettabgleich_Gesetzt,
                    KomplettabgleichResources.Header_Text_Vorbereiten, MessageBoxButton.Ok, MessageBoxIcon.Information, false);
            }
        }

        /// <summary>The connector shops of tShop that are not blocked, by name.</summary>
        internal static List<KomplettabgleichShop> LadeShops()
        {
            return drameTorList.FindAll()
                .Where(shop => shop.ShopTyp == ShopTyp.CONNECTOR && !shop.IstGesperrt)
                .OrderBy(shop => shop.cName)
                .Select(shop => new KomplettabgleichShop(shop.kShop, shop.cName))
                .ToList();
        }

        /// <summary>
        /// Marks for each shop what it gets anew at its next sync. Gives the number of shops marked.
        /// </summary>
        internal static int Speichern(IEnumerable<KomplettabgleichShop> shops)
        {
            int nShops = 0;
            foreach (var shop in shops.Where(item => item.Arten != KomplettabgleichArt.Keine))
            {
                var kShop = new pelriTix("@kShop", shop.kShop);
                // Prices and stock go with the shop's article, as the price calculation and the order import mark it.
                if ((shop.Arten & (KomplettabgleichArt.Artikel | KomplettabgleichArt.Preise | KomplettabgleichArt.Bestaende)) != 0)
                {
                    DB.executeNonQuery("UPDATE dbo.tArtikelShop SET cInet = 'Y' WHERE kShop = @kShop", kShop);
                }

                if (shop.Arten.HasFlag(KomplettabgleichArt.Kategorien))
                {
                    DB.executeNonQuery("UPDATE dbo.tKategorieShop SET cInet = 'Y' WHERE kShop = @kShop", kShop);
                }

                var bildTabellen = new List<string>();
                if (shop.Arten.HasFlag(KomplettabgleichArt.Artikelbilder))
                    bildTabellen.Add("tArtikelbildPlattform");
                if (shop.Arten.HasFlag(KomplettabgleichArt.Kategorienbilder))
                    bildTabellen.Add("tKategoriebildPlattform");
                if (shop.Arten.HasFlag(KomplettabgleichArt.Herstellerbilder))
                    bildTabellen.Add("tHerstellerBildPlattform");
                if (shop.Arten.HasFlag(KomplettabgleichArt.Merkmalbilder))
                    bildTabellen.AddRange(new[] { "tMerkmalBildPlattform", "tMerkmalwertBildPlattform" });
                foreach (string tabelle in bildTabellen)
                {
                    DB.executeNonQuery("UPDATE dbo." + tabelle + " SET nInet = 1 WHERE kShop = @kShop AND kPlattform = @kPlattform",
                        kShop, new pelriTix("@kPlattform", PlattformShop));
                }

                nShops++;
            }

            return nShops;
        }
    }
}
