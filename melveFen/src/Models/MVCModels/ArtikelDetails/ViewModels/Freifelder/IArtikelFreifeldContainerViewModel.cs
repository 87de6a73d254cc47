/*
 * Holds the IArtikelFreifeld entries as a delta list that its owner can read and replace.
 */
using prireTec.classes.Models.Artikeldetails.ArtikelFreifeld;
using prireTec.Collections;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Freifelder
{
	public interface IArtikelFreifeldContainerViewModel
	{
		IDeltaList<IArtikelFreifeld> ArtikelFreifelder { get; set; }
	}
}
