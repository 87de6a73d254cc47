/*
 * Change-notifying view model for an attribute's value list. Rows in a delta binding list are
 * loaded from Attribut and written back by the save method.
 */
using System.ComponentModel;

using prireTec.classes.Models.Attribute;
using prireTec.Collections;

namespace melveFen.Models.MVCModels.Einstellungen.Attribute
{
	public interface IAttributWertlisteViewModel : INotifyPropertyChanged
	{
		SimpleDeltaBindingList<AttributWertlistColumnDefinition> AttributWertListViewItems { get; }

		IAttribut Attribut { get; set; }

		void LoadWertListViewItemsFromAttribut();

		void SaveWertListViewItemsToAttribut();
	}
}
