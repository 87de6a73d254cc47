/*
 * Selector for filter setting templates. It holds a list of choices, the current template and an
 * element ID, and it can create a new template and load or save the list.
 */
using System.Collections.Generic;

using melveFen.Classes.Configuration.Filter;

namespace melveFen.Models.MVCModels.Filter.Vorlagen
{
	public interface IFilterVorlageSelectorViewModel
	{
		List<FilterSettingTemplate> SelectableFilterVorlagen { get; }

		FilterSettingTemplate CurrentSelectedFilterVorlage { get; set; }

		int ElementId { get; }

		FilterSettingTemplate CreateNewFilterVorlage();

		void LoadFilterVorlagen();
		void SaveFilterVorlagen();
	}
}
