using System.ComponentModel;
using prireTec.classes.Models.Allgemein.SEOEditor;
using prireTec.classes.Models.Merkmale.MerkmalWerteSelector;
using prireTec.classes.Models.Merkmale.WerteAllgemeinEditor;

namespace prireTec.classes.Models.Merkmale.WerteEditor
{
    /// <summary>
    /// Ein Wert eines Merkmals (tMerkmalWert) mit seinen Texten und Metadaten je Sprache.
    /// </summary>
    public interface IWerteEditorModel : IMerkmalWerteSelectorModel, IWerteAllgemeinEditorModel, ISEOEditorModel, ISupportsChangeNotification, INotifyPropertyChanged
    {
        /// <summary>Die Sprache, deren Texte und Metadaten gelesen und geschrieben werden.</summary>
        new int SprachePK { get; set; }

        int Sort { get; set; }
    }
}
