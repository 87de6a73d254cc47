/*
 * View model for choosing attributes from an attribute container: it keeps the checked attributes
 * in a settable list, selects one attribute, and raises change notifications.
 */
using System.Collections.Generic;
using System.ComponentModel;

using melveFen.Models.MVCModels.Einstellungen.Attribute;

using prireTec.classes.Models.Attribute;

namespace melveFen.Forms.Einstellungen.Attribute.AttributAssignment
{
	public interface IAttributAssignmentSelectorViewModel : IAttributContainer, INotifyPropertyChanged
	{
		List<IAttribut> CheckedAttributes { get; set; }

		void SelectAttribut(IAttribut current);
	}
}
