using System.ComponentModel;
using prireTec.classes.Models.Merkmale.MerkmalWerteSelector;
using prireTec.classes.Models.Merkmale.WerteAllgemeinEditor;

namespace prireTec.classes.Models.Merkmale.WerteEditor
{
    /// <summary>
    /// Ein Wert eines Merkmals (tMerkmalWert) mit seinen Texten je Sprache.
    /// </summary>
    public interface IWerteEditorModel : IMerkmalWerteSelectorModel, IWerteAllgemeinEditorModel, ISupportsChangeNotification, INotifyPropertyChanged
    {
        int Sort { get; set; }
    }
}
