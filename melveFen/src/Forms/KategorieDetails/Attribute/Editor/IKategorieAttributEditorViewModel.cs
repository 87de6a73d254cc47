/*
 * Editor view model for category attribute values: holds the values in a SimpleDeltaBindingList,
 * offers selectable languages and output channels, and keeps a nullable current language and
 * attribute, raising property changes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.LegacyCode;
using prireTec.Collections;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using prireTec.classes.Models.Attribute;
using prireTec.classes.Models.Sprache.Interface;

namespace melveFen.Forms.KategorieDetails.Attribute.Editor;

public interface IKategorieAttributEditorViewModel : INotifyPropertyChanged
{
	SimpleDeltaBindingList<IKategorieAttributValueViewModel> KategorieAttributValues { get; }
	IList<AttributSpracheSelectorColumnDefinition> SelectableSprachenListViewItems { get; }
	ISpracheUsed? SelectedSprache { get; set; }
	IEnumerable<IAusgabeWeg> AvailableAusgabewege { get; }
	IAttribut? CurrentSelectedAttribut { get; set; }

	/// <summary>
	/// Builds a value view model for the given kSprache and kShop keys.
	/// </summary>
	IKategorieAttributValueViewModel CreateKategorieAttributValue ( int kSprache, int kShop );
	void AcceptKategorieAttributValueChanges ();
}
