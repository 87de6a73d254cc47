/*
 * Holds the state behind the features tree: the shared feature list, a trimmed search word and the
 * selected entry. Setting a different search word raises change notices for Suchbegriff and for
 * GefundeneMerkmale, and the view rebuilds on the second. GefundeneMerkmale is computed again on
 * each read, and nothing is cached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.Models.Merkmale.MerkmalEditor;
using prireTec.classes.Models.Merkmale.MerkmalWerteSelector;

namespace melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteSelector
{
    /// <inheritdoc cref="IMerkmalWerteSelectorViewModel" />
    public sealed class MerkmalWerteSelectorViewModel : ObservableObject, IMerkmalWerteSelectorViewModel
    {
        private string _suchbegriff = "";
        private IMerkmalWerteSelectorModel? _selectedItem;

        public MerkmalWerteSelectorViewModel(BindingList<IMerkmalEditorModel> merkmale)
        {
            Merkmale = merkmale;
        }

        public BindingList<IMerkmalEditorModel> Merkmale { get; }

        public string Suchbegriff
        {
            get => _suchbegriff;
            set
            {
                // Null becomes empty, and blanks are trimmed, so " rot " and "rot" count as the
                // same word and raise nothing.
                value = (value ?? "").Trim();
                if (_suchbegriff == value) return;
                _suchbegriff = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(GefundeneMerkmale));
            }
        }

        /// <summary>
        /// An empty word returns the list itself. Otherwise a feature is kept when its own name or
        /// any value's name holds the word. For example, "rot" keeps the feature "Farbe" when it
        /// has the value "Rot", and the tree then lists all of that feature's values.
        /// </summary>
        public IEnumerable<IMerkmalEditorModel> GefundeneMerkmale => _suchbegriff.Length == 0
            ? Merkmale
            : Merkmale.Where(m => Enthaelt(m) || m.Werte.Any(Enthaelt));

        public IMerkmalWerteSelectorModel? SelectedItem
        {
            get => _selectedItem;
            set
            {
                // Compared by reference, so assigning the same entry again raises no notice.
                if (ReferenceEquals(_selectedItem, value)) return;
                _selectedItem = value;
                RaisePropertyChanged();
            }
        }

        private bool Enthaelt(IMerkmalWerteSelectorModel eintrag) =>
            (eintrag.StandardSpracheName ?? "").IndexOf(_suchbegriff, StringComparison.CurrentCultureIgnoreCase) >= 0;
    }
}
