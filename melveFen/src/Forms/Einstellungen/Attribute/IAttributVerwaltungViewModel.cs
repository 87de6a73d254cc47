/*
 * Contract for a view model that pairs an AttributTreeViewModel selector with an attribute editor,
 * and adds a change flag, string-returning validation and saving.
 */
using melveFen.Forms.Einstellungen.Attribute.Selector;
using melveFen.Models.MVCModels.Einstellungen.Attribute;

namespace melveFen.Forms.Einstellungen.Attribute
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
