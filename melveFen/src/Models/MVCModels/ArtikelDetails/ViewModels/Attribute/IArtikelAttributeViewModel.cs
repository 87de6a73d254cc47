using System.ComponentModel;
using talteNor.Actions;
using prireTec.Collections;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.AttributeMerkmale;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Attribute
{
    /// <summary>
    /// Repräsentiert die Eigenschaften und Methoden der Attribute, welche im Artikel verwendet werden.
    /// </summary>
    public interface IArtikelAttributeViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Liest alle Attribute für einen Artikel erneut ein und setzt diese in die Liste
        /// <see cref="ArtikelAttributeListViewItems"/>.
        /// </summary>
        void RefreshArtikelAttributeListViewItems();

        /// <summary>
        /// Löscht ein Artikel Attribut anhand des gegebenen Keys.
        /// </summary>
        /// <param name="attributKey">Attributschlüssel.</param>
        void DeleteArtikelAttribut(AttributKey attributKey);

        /// <summary>
        /// Gibt eine Observable Aktion zurück.
        /// </summary>
        SimpleAction ActionArtikelAttributeChanged { get; }

        /// <summary>
        /// Gibt alle Attribute zurück, die für einen Artikel hinterlegt sind.
        /// </summary>
        IDeltaList<ArtikelAttributeColumnDefinition> ArtikelAttributeListViewItems { get; }

        /// <summary>
        /// Gibt ein ausgewähltes und hinterlegtes Attribut eines Artikels zurück.
        /// </summary>
        IArtikelAttribut CurrentSelectedAttribut { get; set; }
    }
}
