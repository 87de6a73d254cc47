/*
 * Holds the IKategorieFreifeld entries as a delta list that can be read and replaced.
 */
using prireTec.classes.Models.Kategorie.Freifeld;
using prireTec.Collections;

namespace melveFen.Forms.KategorieDetails.Freifelder
{
	public interface IKategorieFreifeldContainerViewModel
	{
		IDeltaList<IKategorieFreifeld> KategorieFreifelder { get; set; }
		
	}
}
