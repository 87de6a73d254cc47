/*
 * Change-notifying container exposing a delta list of attributes and the currently selected
 * attribute, both read-only.
 */
using System.ComponentModel;

using prireTec.classes.Models.Attribute;
using prireTec.Collections;

namespace melveFen.Models.MVCModels.Einstellungen.Attribute
{
	public interface IAttributContainer : INotifyPropertyChanged
	{
		IDeltaList<IAttribut> AttributList { get; }
		IAttribut CurrentSelectedAttribut { get; }
	}
}
