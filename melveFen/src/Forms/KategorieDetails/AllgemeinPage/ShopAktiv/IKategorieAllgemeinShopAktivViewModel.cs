using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.KategorieDetails.Resources;

namespace melveFen.Forms.KategorieDetails.AllgemeinPage.ShopAktiv;

/// <summary>
/// Exposes a BindingList so the grid sees each row being added or removed.
/// </summary>
public interface IKategorieAllgemeinShopAktivViewModel
{
	/// <summary>
	/// List of all Shops not synced in combination with the actions
	/// that must be executed if the category is changed.
	/// </summary>
	BindingList<KategorieAllgemeinShopAktivColumnDefinition> ShopAktivListe { get; }
}

/// <summary>
/// Aktion für KategorieShop (tKategorieShopAktion)
///
/// Aus CC exportiert
/// </summary>
public enum KategorieShopAktion
{
	/// <summary>
	/// Display names are resource keys looked up in KategorieDetailsRessources. Renaming a key
	/// without updating the resource breaks the shown text.
	/// </summary>
	[Display ( Name = "AllgemeinTab_ShopAktivListe_Aktion_KeineAktion", ResourceType = typeof ( KategorieDetailsRessources ) )]
	None = 0,

	[Display ( Name = "AllgemeinTab_ShopAktivListe_Aktion_Hinzufuegen", ResourceType = typeof ( KategorieDetailsRessources ) )]
	Add = 1,

	[Display ( Name = "AllgemeinTab_ShopAktivListe_Aktion_Loeschen", ResourceType = typeof ( KategorieDetailsRessources ) )]
	Remove = 2,

	/// <summary>
	/// NotCheckable marks a shop whose row cannot be activated, as distinct from None, which only
	/// means no action.
	/// </summary>
	[Display ( Name = "AllgemeinTab_ShopAktivListe_Aktion_NichtAktivierbar", ResourceType = typeof ( KategorieDetailsRessources ) )]
	NotCheckable = 3
}
