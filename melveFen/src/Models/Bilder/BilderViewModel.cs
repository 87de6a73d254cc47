/*
 * Builds the data for maintaining pictures, one context for an article and one for a category, all
 * at construction time. Each constructor loads the shop view models and a bindable list of
 * platform view models, and the article context also loads eBay user view models. The article and
 * category themselves are only held and passed through.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Models.MVCModels.ArtikelDetails.Context;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using prireTec.classes.Models.Kategorie;

namespace melveFen.Models.Bilder
{
	public sealed class ArtikelbilderContext
	{
		private readonly IArtikelbilderContext _artikelbilderContext;
		
		public ArtikelbilderContext(IArtikelbilderContext model)
		{
			_artikelbilderContext = model;
			EbayUser = cylatroEbay_userList.FindAll().Select(item => new BildpflegeEbayViewModel(item)).ToList();
			Shops    = drameTorList.FindAll().Select(item => new BildpflegeShopViewModel(item)).ToList();
			
			// Copying into a new list means the removal below changes only this local list.
			var ausgabeWege = new List<IAusgabeWeg>(AusgabeWegRepository.Instance.GetAllPlattformsForProductPictures(true));
				// Only the first platform typed as Wawi is removed.
				ausgabeWege.Remove(ausgabeWege.FirstOrDefault(a => a.IsTypeWawi));
			Plattformen = new BindingList<BildpflegePlattformViewModel>(ausgabeWege.Select(item => new BildpflegePlattformViewModel(item)).ToList());
		}
		
		/// <summary>
		/// Read from the wrapped context on each access rather than cached.
		/// </summary>
		public IArtikel Artikel => _artikelbilderContext.Artikel;

		public List<BildpflegeEbayViewModel> EbayUser { get; private set; }
		public List<BildpflegeShopViewModel> Shops { get; private set; }

		public BindingList<BildpflegePlattformViewModel> Plattformen { get; private set; }
	}
	
	public class KategoriebilderContext
	{
		private readonly IKategorie _kategorie;
		
		public KategoriebilderContext(IKategorie kategorie)
		{
			_kategorie = kategorie;
			Shops          = drameTorList.FindAll().Select(item => new BildpflegeShopViewModel(item)).ToList();
			var ausgabeWegeRepository = AusgabeWegRepository.Instance;
			// Print, mail and fax platforms come first, followed by all shops, and the binding
			// list keeps that order.
			var ausgabeWege = new List<IAusgabeWeg>(ausgabeWegeRepository.GetPlattformDruckenMailenFaxen());
				ausgabeWege.AddRange(ausgabeWegeRepository.GetAllShops());
			Plattformen = new BindingList<BildpflegePlattformViewModel>(ausgabeWege.Select(item => new BildpflegePlattformViewModel(item)).ToList());
		}
		
		public IKategorie Kategorie => _kategorie;

		public List<BildpflegeShopViewModel> Shops { get; private set; }
		public BindingList<BildpflegePlattformViewModel> Plattformen { get; private set; }
	}
}
