/*
 * Change-notifying view model linking an IArtikelVm to its categories. It holds a category
 * selector and a delta binding list of assigned categories. Its methods add one category, remove
 * several, and validate to a string.
 */
using System.Collections.Generic;
using System.ComponentModel;

using melveFen.Forms.Browser.Kategorie;

using prireTec.classes.Models.Artikeldetails.ArtikelKategorie;
using prireTec.classes.Models.Kategorie;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.ArtikelKategorieVerwaltung
{
	public interface IArtikelKategorieVerwaltungVm: INotifyPropertyChanged
	{
		KategorieSelectorViewModel KategorieSelectorViewModel { get; set; }
		prireTec.Collections.SimpleDeltaBindingList<IArtikelKategorie> ArtikelKategorien { get; }
		IArtikelVm Artikel { get; }

		void RemoveKategorieListe(IList<IArtikelKategorie> kategorienToRemove);

		void AddArtikelKategorie(IKategorie addedKategorie);

		string Validate();

	}
}
