/*
 * Pairs an attribute tree selector with an editor view model; it reports pending changes, saves
 * them and validates to a string.
 */
using melveFen.Forms.Einstellungen.Attribute.Selector;

namespace melveFen.Models.MVCModels.Einstellungen.Attribute
{
	public interface IAttributVerwaltungViewModel
	{
		AttributTreeViewModel SelectorViewModel { get; }

		IAttributEditorViewModel EditorViewModel { get; }

		bool HasChanges { get; }

		void SaveChanges();

		string Validate();
	}
}
