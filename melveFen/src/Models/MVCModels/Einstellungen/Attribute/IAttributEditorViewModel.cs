/*
 * Change-notifying editor view model for one attribute and its selected language. It offers
 * list-view rows for language names and for shops, plus the field types that can be chosen.
 */
using System.Collections.Generic;
using System.ComponentModel;

using melveFen.Forms.Einstellungen.Attribute;
using prireTec.classes.Models.Attribute;
using prireTec.classes.Models.Felder;

namespace melveFen.Models.MVCModels.Einstellungen.Attribute
{
	public interface IAttributEditorViewModel : INotifyPropertyChanged
	{
		IAttribut CurrentAttribut { get; set; }

		IAttributSprache CurrentSelectedSprache { get; set; }

		List<AttributSpracheNameColumnDefinition> AttributSpracheNameListViewItems { get; }

		List<AttributShopColumnDefinition> AttributShopListViewItems { get; }

		List<IFeldTyp> SelectableFeldTypen { get; }
	}
}
