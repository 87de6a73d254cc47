/*
 * Visibility view model for a category: a shop list with a nullable selection, bindable visibility
 * rows, and two flags about applying visibility and discount to subcategory articles, with change
 * notification.
 */
using System.Collections.Generic;
using System.ComponentModel;
using prireTec.classes.Models.Shop;

namespace melveFen.Forms.KategorieDetails.AllgemeinPage.Sichtbarkeit;

public interface IKategorieAllgemeinSichtbarkeitViewModel : INotifyPropertyChanged
{
	IList<IShop> Shops { get; }
	BindingList<KategorieAllgemeinSichtbarkeitColumnDefinition> Sichtbarkeiten { get; }
	IShop? SelectedShop { get; set; }
	bool SichtbarkeitAufUnterkategorienArtikelAnwenden { get; set; }
	bool RabattAufUnterkategorienArtikelAnwenden { get; set; }
}
