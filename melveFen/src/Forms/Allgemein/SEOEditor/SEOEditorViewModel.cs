using melveFen.Models.MVCModels.ViewModels;
using prireTec.classes.Models.Allgemein.SEOEditor;

namespace melveFen.Forms.Allgemein.SEOEditor
{
    /// <summary>
    /// Binds the search engine metadata editor to its model; the model's language is chosen by its controller.
    /// </summary>
    public class SEOEditorViewModel : BasicUserControlViewModel<ISEOEditorModel>
    {
    }
}
