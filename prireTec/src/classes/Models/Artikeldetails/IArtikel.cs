using System.ComponentModel;

namespace prireTec.classes.Models.Artikeldetails
{
    /// <summary>
    /// Ein Artikel der Artikeldetails; meldet jede Änderung seiner Eigenschaften.
    /// </summary>
    public interface IArtikel : IArtikelProperties, INotifyPropertyChanged
    {
        /// <summary>
        /// Artikel-Schlüssel (tArtikel.kArtikel), 0 solange er nicht gespeichert ist.
        /// </summary>
        int kArtikel { get; }
    }
}
