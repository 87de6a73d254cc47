/*
 * Keeps the list of an article's feature values that a view binds to. InitialMerkmale replaces the
 * whole list with rows read from the repository for the given value keys and raises
 * PropertyChanged. AddMerkmalWertToListView and RemoveMerkmalWertFromListView change single rows
 * and fire ProductFeatureValuesChanged instead. So a full load informs bindings but not listeners
 * of the action, and a single edit fires the action but raises no PropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using prireTec.classes.Models.Artikeldetails.ArtikelMerkmal;
using prireTec.Collections;
using talteNor.Actions;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale
{
    /// <summary>
    /// The features of an article, each value a row, read with their feature's name through the repository.
    /// </summary>
    public class ArtikelMerkmaleViewModel : IArtikelMerkmaleViewModel
    {
        private readonly IArtikelMerkmalRepository _repository;

        public ArtikelMerkmaleViewModel(IArtikelMerkmalRepository repository)
        {
            _repository = repository;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public SimpleDeltaBindingList<ArtikelMerkmalColumnDefinition> ArtikelMerkmalListViewItems { get; } = new SimpleDeltaBindingList<ArtikelMerkmalColumnDefinition>();

        public SimpleAction ProductFeatureValuesChanged { get; } = new SimpleAction();

        public void InitialMerkmale(IList<MerkmalWertKey> merkmalWertKeys)
        {
            ArtikelMerkmalListViewItems.Clear();
            // Only the kMerkmalWert of each key goes to the repository. Each returned value
            // becomes a row holding its feature key, its own key, the feature's name and its
            // standard-language value, in the order the repository returns them.
            foreach (var wert in _repository.FindMerkmalWerte(merkmalWertKeys.Select(key => key.kMerkmalWert)))
                ArtikelMerkmalListViewItems.Add(new ArtikelMerkmalColumnDefinition(new MerkmalKey(wert.MerkmalKey), new MerkmalWertKey(wert.Pk), wert.MerkmalName, wert.StandardSpracheWert));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ArtikelMerkmalListViewItems)));
        }

        public void AddMerkmalWertToListView(MerkmalKey merkmalKey, MerkmalWertKey merkmalWertKey, string merkmalName, string wert)
        {
            // There is no duplicate check: adding the same value twice gives two rows, and a later
            // RemoveMerkmalWertFromListView removes both.
            ArtikelMerkmalListViewItems.Add(new ArtikelMerkmalColumnDefinition(merkmalKey, merkmalWertKey, merkmalName, wert));
            ProductFeatureValuesChanged.Fire();
        }

        public void RemoveMerkmalWertFromListView(MerkmalWertKey merkmalWert)
        {
            // Matches on kMerkmalWert alone, so every row of that value goes, duplicates included.
            // ToList copies the matches first, because removing from the list while enumerating it
            // would throw. The action fires even when nothing matched.
            foreach (var item in ArtikelMerkmalListViewItems.Where(item => item.MerkmalWertKey.kMerkmalWert == merkmalWert.kMerkmalWert).ToList())
                ArtikelMerkmalListViewItems.Remove(item);
            ProductFeatureValuesChanged.Fire();
        }
    }
}
