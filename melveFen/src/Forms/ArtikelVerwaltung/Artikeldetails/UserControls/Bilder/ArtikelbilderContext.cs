/*
 * Wraps an article-details context and, once at construction, builds view-model lists of its eBay
 * users, active shops and picture platforms for picture editing; Artikel reads through to the
 * context on each access.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Models.Bilder;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;

using System.ComponentModel;

using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;


namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder
{
    public sealed class ArtikelbilderContext
    {
        public ArtikelbilderContext(IArtikelDetailsContext model)
        {
            // Context must be assigned first, because the next lines read selector data through
            // it.
            Context = model;
            EbayUser = Context.ArtikelSelectorData.EbayUsers.Select(t => new BildpflegeEbayViewModel(t)).ToList();
            // Inactive shops are dropped, while every eBay user above is kept.
            Shops = Context.ArtikelSelectorData.Shops.Where(x => x.IsAktiv).Select(x => new BildpflegeShopViewModel(x)).ToList();

            Plattformen = CreatePlattformenForUi();
        }

        public IArtikelDetailsContext Context { get; }
        public List<BildpflegeEbayViewModel> EbayUser { get; }
        public List<BildpflegeShopViewModel> Shops { get; }
        public BindingList<BildpflegePlattformViewModel> Plattformen { get; }
        public IArtikeldetailsArtikel Artikel => Context.Artikel;

        private BindingList<BildpflegePlattformViewModel> CreatePlattformenForUi()
        {
            // Wawi-type platforms are excluded; a platform with no shop is kept, and one with a
            // shop only if that shop is active.
            return new BindingList<BildpflegePlattformViewModel>(
                new List<IAusgabeWeg>(AusgabeWegRepository.Instance.GetAllPlattformsForProductPictures(false))
                    .Where(x => !x.IsTypeWawi && (x.Shop == null || x.Shop.IstAktiv))
                    .Select(item => new BildpflegePlattformViewModel(item)).ToList());
        }
    }
}
