using System.ComponentModel;
using prireTec.classes.Models.Merkmale.MerkmalGruppenSelector;
using prireTec.classes.Models.Merkmale.MerkmalWerteSelector;
using prireTec.classes.Models.Merkmale.WerteEditor;

namespace prireTec.classes.Models.Merkmale.MerkmalEditor
{
    /// <summary>
    /// Ein Merkmal (tMerkmal) mit seinen Namen je Sprache (tMerkmalSprache) und seinen Werten.
    /// </summary>
    public interface IMerkmalEditorModel : IMerkmalGruppenSelectorModel, ISupportsChangeNotification, INotifyPropertyChanged
    {
        /// <summary>Die Sprache, deren Namen <see cref="Name"/> liest und schreibt.</summary>
        int SprachePK { get; set; }

        string Name { get; set; }

        bool Mehrfachauswahl { get; set; }

        int Sort { get; set; }

        /// <summary>Die Werte in ihrer Reihenfolge.</summary>
        BindingList<IWerteEditorModel> Werte { get; }

        /// <summary>Hängt einen neuen Wert mit dem Text in der Standardsprache an.</summary>
        IWerteEditorModel NeuerWert(string cWert);
    }
}
