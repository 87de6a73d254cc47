/*
 * Composes the create dialog's view model from a selector view model and an editor view model,
 * plus a CommitChanges method.
 */
using melveFen.Forms.Shared.AttributAssignment;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Attribute
{
    public interface IArtikelAttributCreateViewModel
    {
        void CommitChanges();

        IAttributAssignmentSelectorViewModel SelectorViewModel { get; }

        IArtikelAttributEditorViewModel EditorViewModel { get; }
    }
}
