/*
 * Writes a product's localized texts and its category links as part of ProductSaver. SaveI18n
 * turns the ISO code into a language key and takes the description stored for that product,
 * language and shop. It then overwrites every text field from the incoming ProductI18n and saves
 * the row. SaveCategories only adds links for positive host category ids that the article lacks,
 * and it never removes existing links.
 */
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.solsaTec;
using System.Collections.Generic;
using System.Linq;
using melveFen.Database;
using CYLATRO.Database;
using CYLATRO.Database.Data_Objects.Queries;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public partial class ProductSaver : EntitySaver
    {
        #region Languages

        private void SaveI18n(int productKey, int kShop, ProductI18n i18n,
            IEnumerable<ProductI18n> productI18Ns)
		{
			var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18n.LanguageISO, productI18Ns);

			// A key of zero or less means the language could not be resolved, so nothing is
			// written for this translation.
			if (kSprache > 0)
			{
				var beschreibung =
					jallaZabeschreibungList.FindByArtikel(productKey).Where(
						item => item.kSprache == kSprache && item.kShop == kShop).
							FirstOrEmpty();

				beschreibung.kSprache = kSprache;
				// A shop-specific text, for example kShop 3, gets kPlattform 2, while kShop 0 gets
				// 1.
				beschreibung.kPlattform = kShop > 0 ? 2 : 1;
				beschreibung.kArtikel = productKey;
				beschreibung.kShop = kShop;
				beschreibung.cBeschreibung = i18n.Description;
				beschreibung.cKurzBeschreibung = i18n.ShortDescription;
				beschreibung.cMetaDescription = i18n.MetaDescription;
				beschreibung.cMetaKeywords = i18n.MetaKeywords;
				beschreibung.cName = i18n.Name;
				beschreibung.cTitleTag = i18n.TitleTag;
				beschreibung.cUrlPfad = i18n.UrlPath;
				beschreibung.Save();
			}
		}
		#endregion Languages

		#region Categories

		private void SaveCategories(IEnumerable<Product2Category> categories, jallaZa artikel)
		{
			foreach (var category in categories.Where(c => c.CategoryId.HostId > 0))
			{
				var kat =
					artikel.KategorieArtikel.FirstOrDefault(item => item.kKategorie == category.CategoryId.HostId);

				if (kat == null)
				{
					kat = new cylatroKategorieartikel
					{
						kKategorie = category.CategoryId.HostId,
						kArtikel = artikel.kArtikel,
					};
					kat.Save();
					// Adding the new link to the in-memory list means a category id repeated in
					// the same call finds this link and is not saved twice.
					artikel.KategorieArtikel.Add(kat);
				}
			}
		}
		#endregion Categories
	}
}
