/*
 * View model for editing attribute values per language and shop; it raises property-change
 * notifications and holds a SimpleDeltaBindingList of value view models, the selected language and
 * attribute, the available output channels, and the selectable language columns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.AttributeMerkmale;
using prireTec.classes.Models.Sprache;
using prireTec.Collections;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using prireTec.classes.Models.Attribute;
using prireTec.classes.Models.Sprache.Interface;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Attribute
{
    public interface IArtikelAttributEditorViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Takes the language key and the shop key as two ints.
        /// </summary>
        IArtikelAttributValueViewModel CreateArtikelAttributValue(int kSprache, int kShop);

        void AcceptArtikelAttributValueChanges();

        SimpleDeltaBindingList<IArtikelAttributValueViewModel> ArtikelAttributValues { get; }

        ISpracheUsed SelectedSprache { get; set; }

        IEnumerable<IAusgabeWeg> AvailableAusgabewege { get; }

        List<AttributSpracheSelectorColumnDefinition> SelectableSprachenListViewItems { get; }

        prireTec.classes.Models.Attribute.IAttribut CurrentSelectedAttribut { get; set; }
    }
}
