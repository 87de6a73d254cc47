/*
 * Contract for the article feature view model: InitialMerkmale takes a list of MerkmalWertKey
 * values, rows are added and removed one at a time, and the SimpleDeltaBindingList holds the rows
 * a view binds to. Changes are reported through INotifyPropertyChanged and the
 * ProductFeatureValuesChanged action.
 */
using System.Collections.Generic;
using System.ComponentModel;
using talteNor.Actions;
using prireTec;
using prireTec.Collections;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale;

public interface IArtikelMerkmaleViewModel : INotifyPropertyChanged
{
    void InitialMerkmale(IList<MerkmalWertKey> merkmalWertKeys);
    SimpleDeltaBindingList<ArtikelMerkmalColumnDefinition> ArtikelMerkmalListViewItems { get; }
    void AddMerkmalWertToListView(MerkmalKey merkmalKey, MerkmalWertKey merkmalWertKey, string merkmalName, string wert);
    SimpleAction ProductFeatureValuesChanged { get; }
    void RemoveMerkmalWertFromListView(MerkmalWertKey merkmalWert);
}
