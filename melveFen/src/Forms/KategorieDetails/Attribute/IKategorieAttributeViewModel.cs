/*
 * View model for a category's attribute list: the attributes, their list view rows and a nullable
 * current selection, with an action raised when the attribute columns change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.LegacyCode;
using talteNor.Actions;
using prireTec.classes.Models.Attribute;

namespace melveFen.Forms.KategorieDetails.Attribute;

public interface IKategorieAttributeViewModel : INotifyPropertyChanged
{
	SimpleAction ActionKategorieAttributeColumnsChanged { get; }
	IList<IKategorieAttribut> KategorieAttribute { get; }
	IList<KategorieAttributeColumnDefinition> KategorieAttributeListViewItems { get; }
	IKategorieAttribut? CurrentSelectedAttribut { get; set; }
	void RefreshKategorieAttributeListViewItems ();
	/// <summary>
	/// Takes an IAttribut, not the IKategorieAttribut held in KategorieAttribute.
	/// </summary>
	void DeleteKategorieAttribut ( IAttribut attribut );
}
