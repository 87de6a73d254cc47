using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.ControllerClasses.WebShop.Sortimentverwaltung;
using melveFen.Forms.Bilder.Bilduebernahme;
using prireTec;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using prireTec.classes.Models.Shop;

namespace melveFen.Models.Bilder.AdoptPictures.Workflow
{
    /// <summary>
    /// Adopts the pictures of the given articles into web shops: one row for each shop of tShop, offering the other
    /// shops and the active eBay accounts as channels to take the pictures from, shown in the first commit's
    /// <see cref="AdoptPicturesView"/>; each checked shop takes over the pictures of its channel.
    /// </summary>
    public class AdoptPicturesAssembler
    {
        /// <summary>
        /// Opens the dialog for the articles chosen in the article overview (their keys separated by semicolons or
        /// commas) and returns when it is closed.
        /// </summary>
        public void AdoptPicturesFromArtikelUebersicht(string cArtikel)
        {
            AdoptPicturesFromArtikelUebersicht(cArtikel, viewModel => new AdoptPicturesController().ShowDialog(viewModel));
        }

        internal void AdoptPicturesFromArtikelUebersicht(string cArtikel, Func<IAdoptPicturesMainViewModel, DialogResult> zeigen)
        {
            List<int> artikel = (cArtikel ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => int.TryParse(c.Trim(), out int k) ? k : 0).Where(k => k > 0).Distinct().ToList();
            if (artikel.Count == 0)
                return;
            AdoptPicturesMainViewModel viewModel = CreateViewModel(artikel);
            if (zeigen(viewModel) != DialogResult.OK)
                return;
            var service = new AdoptPicturesExecutionService();
            foreach (IAdoptPicturesViewModel shop in viewModel.SubViewModels.Where(s => s.AdoptPicturesForThisShop && s.CurrentOutputChannel != null))
                service.AdoptPicturesForArtikel(viewModel.Artikel, shop.ShopToAdoptPicturesFor.Pk, shop.CurrentOutputChannel);
        }

        private static AdoptPicturesMainViewModel CreateViewModel(List<int> artikel)
        {
            List<IShop> shops = DB.getDataRows("SELECT kShop, cName FROM dbo.tShop ORDER BY cName").Rows.Cast<DataRow>()
                .Select(row => (IShop)new Shop(Convert.ToInt32(row["kShop"]), Convert.ToString(row["cName"])))
                .ToList();
            List<IAusgabeWeg> ebayUser = DB.getDataRows("SELECT kEbayuser, Name FROM dbo.ebay_user WHERE ebay_user.nGesperrt = 0 ORDER BY ebay_user.kEbayuser").Rows.Cast<DataRow>()
                .Select(row => (IAusgabeWeg)new AusgabeWeg(Convert.ToInt32(row["kEbayuser"]), "eBay: " + Convert.ToString(row["Name"]), true))
                .ToList();
            var subViewModels = new List<IAdoptPicturesViewModel>();
            foreach (IShop shop in shops)
            {
                // A shop takes pictures from the other shops or an eBay account, never from itself.
                List<IAusgabeWeg> channels = shops.Where(other => other.Pk != shop.Pk)
                    .Select(other => (IAusgabeWeg)new AusgabeWeg(other.Pk, other.Name, false))
                    .Concat(ebayUser)
                    .ToList();
                subViewModels.Add(new AdoptPicturesViewModel(shop, channels) { CurrentOutputChannel = channels.FirstOrDefault() });
            }
            return new AdoptPicturesMainViewModel(artikel, subViewModels);
        }
    }
}
