/*
 * Defines a change-notifying view model contract that also inherits IFreifeldContainerViewModel.
 * It lists FreifeldSelectorColumnDefinition rows, offers Bezugstyp choices as string-keyed pairs,
 * and exposes operations to select, create, delete and reorder IFreifeld items.
 */
using System.Collections.Generic;
using System.ComponentModel;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Attribute;

namespace melveFen.Models.MVCModels.Einstellungen.Freifelder
{
    public interface IFreifeldSelectorViewModel : IFreifeldContainerViewModel, INotifyPropertyChanged
    {

        SimpleDeltaBindingList<FreifeldSelectorColumnDefinition> FreifeldSelectorListViewItems { get; }

        List<KeyValuePair<string, cylatroAttributBase.Bezugstyp>> SelectableBezugsTypen { get; }

        cylatroAttributBase.Bezugstyp CurrentSelectedBezugsTyp { get; set; }

        void SelectFreifeld(IFreifeld current);

        void CreateAndAddNewFreifeld();

        void DeleteFreifelder(IEnumerable<IFreifeld> itemsToDelete);

        /// <summary>
        /// Both sort methods take a sequence, so several IFreifeld items can be moved in one call.
        /// </summary>
        void IncreaseSort(IEnumerable<IFreifeld> itemsToIncrease);

        void DecreaseSort(IEnumerable<IFreifeld> itemsToDecrease);

    }
}
