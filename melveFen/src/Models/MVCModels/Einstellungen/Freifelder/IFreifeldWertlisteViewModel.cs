/*
 * Holds a delta-tracking binding list of value rows, with methods named to load that list from an
 * IFreifeld and to save it back to one.
 */
using System.ComponentModel;
using prireTec.classes.Models.Attribute;
using prireTec.Collections;

namespace melveFen.Models.MVCModels.Einstellungen.Freifelder;

public interface IFreifeldWertlisteViewModel : INotifyPropertyChanged
{
    SimpleDeltaBindingList<FreifeldWertlistColumnDefinition> FreifeldWertListViewItems { get; }
    void LoadWertListViewItemsFromFreifeld(IFreifeld freifeld);
    void SaveWertListViewItemsToFreifeld(IFreifeld freifeld);
}
