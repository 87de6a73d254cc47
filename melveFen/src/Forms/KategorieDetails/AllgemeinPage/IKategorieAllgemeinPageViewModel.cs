/*
 * Groups the three view models of a category's general page, namely the general box, the
 * visibility settings and the shop-active list, behind read-only properties, so one object can
 * bind all sections.
 */
using melveFen.Forms.KategorieDetails.AllgemeinPage.AllgemeinBox;
using melveFen.Forms.KategorieDetails.AllgemeinPage.ShopAktiv;
using melveFen.Forms.KategorieDetails.AllgemeinPage.Sichtbarkeit;

namespace melveFen.Forms.KategorieDetails.AllgemeinPage;

internal interface IKategorieAllgemeinPageViewModel
{
	IKategorieAllgemeinBoxViewModel KategorieAllgemeinBoxViewModel { get; }
	IKategorieAllgemeinSichtbarkeitViewModel KategorieAllgemeinSichtbarkeitViewModel { get; }
	IKategorieAllgemeinShopAktivViewModel KategorieAllgemeinShopAktivViewModel { get; }
}
