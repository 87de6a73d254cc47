/*
 * Contract for the change-notifying Verkaufseinheit selector view model. It keeps an IDeltaList of
 * IEinheit beside a SimpleDeltaBindingList of list-view rows, and offers selection, creation,
 * adding, deletion, row synchronisation, validation and saving.
 */
using System.Collections.Generic;
using System.ComponentModel;
using prireTec.classes.Models.Einheit;
using prireTec.Collections;

namespace melveFen.Forms.Einstellungen.Einheiten.Selector
{
    public interface IVerkaufsEinheitSelectorViewModel : INotifyPropertyChanged
    {
        SimpleDeltaBindingList<VerkaufsEinheitenSelectorColumnDefinition> EinheitSelectorListViewItems { get; }
        IEinheit CurrentSelectedEinheit { get; set; }
        IDeltaList<IEinheit> EinheitList { get; }

        void SelectEinheit(IEinheit current);
        void AddEinheit(IEinheit einheit);
        /// <summary>
        /// Creating and adding are separate members: this returns an IEinheit, and AddEinheit takes
        /// one.
        /// </summary>
        IEinheit CreateNewVerkaufsEinheit();

        void DeleteVerkaufsEinheit(IEnumerable<IEinheit> itemsToDelete);
        /// <summary>
        /// Declared way to align EinheitSelectorListViewItems with EinheitList.
        /// </summary>
        void SyncronizeListViewItemsWithVkEinheitList();

        string Validate();
        void Save();
    }
}
