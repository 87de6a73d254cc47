using System.Collections.Generic;
using System.ComponentModel;
using prireTec.classes.Models.Merkmale.MerkmalEditor;
using prireTec.classes.Models.Merkmale.MerkmalWerteSelector;

namespace melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteSelector
{
    /// <summary>
    /// The features with their values for the tree, the search word that filters them and the selected entry.
    /// </summary>
    public interface IMerkmalWerteSelectorViewModel : INotifyPropertyChanged
    {
        BindingList<IMerkmalEditorModel> Merkmale { get; }

        string Suchbegriff { get; set; }

        /// <summary>The features whose name, or one of whose values, holds the search word.</summary>
        IEnumerable<IMerkmalEditorModel> GefundeneMerkmale { get; }

        /// <summary>The selected feature or value; null where none is.</summary>
        IMerkmalWerteSelectorModel? SelectedItem { get; set; }
    }
}
