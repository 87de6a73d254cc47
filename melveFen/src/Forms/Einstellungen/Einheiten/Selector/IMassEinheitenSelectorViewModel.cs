/*
 * Contract for the change-notifying Masseinheit selector view model. It keeps an IDeltaList of
 * IMassEinheit beside a SimpleDeltaBindingList of list-view rows, and offers selection, creation,
 * adding, deletion, validation, row synchronisation and saving.
 */
using System.Collections.Generic;
using System.ComponentModel;
using prireTec.classes.Models.Einheit.Mass;
using prireTec.Collections;

namespace melveFen.Forms.Einstellungen.Einheiten.Selector
{
    public interface IMassEinheitenSelectorViewModel : INotifyPropertyChanged
    {
        SimpleDeltaBindingList<MassEinheitenSelectorColumnDefinition> EinheitSelectorListViewItems { get; }
        IMassEinheit CurrentSelectedEinheit { get; set; }
        IDeltaList<IMassEinheit> EinheitList { get; }

        string Validate();
        void SelectEinheit(IMassEinheit current);
        void AddEinheit(IMassEinheit einheit);
        /// <summary>
        /// Creating and adding are separate members: CreateNewMassEinheit returns an IMassEinheit,
        /// and AddEinheit takes one.
        /// </summary>
        IMassEinheit CreateNewMassEinheit();

        void DeleteMassEinheit(IEnumerable<IMassEinheit> itemsToDelete);
        /// <summary>
        /// EinheitList and EinheitSelectorListViewItems are separate members, and this method is
        /// the declared way to align the rows with the list.
        /// </summary>
        void SyncronizeListViewItemsWithMassEinheitList();
        void Save();
    }
}
