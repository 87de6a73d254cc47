/*
 * Holds the editor's state for one custom field: the field types and output routes offered for
 * choice, and the field's value list as bindable rows, which are loaded when the field changes and
 * written back on request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Shared.Patterns.Observable;
using melveFen.Models.MVCModels.Einstellungen.Freifelder;
using prireTec.classes.Models.Attribute;
using prireTec.classes.Models.Felder;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    /// <summary>
    /// Der Editor des gewählten eigenen Feldes: die wählbaren Feldtypen und Ausgabewege und die Werteliste des Feldes.
    /// </summary>
    public sealed class FreifeldEditorViewModel : ObservableObject, IFreifeldEditorViewModel
    {
        private IFreifeld _currentSelectedFreifeld;
        private List<IFeldTyp> _selectableFeldTypen;

        public IFreifeld CurrentSelectedFreifeld
        {
            get => _currentSelectedFreifeld;
            set
            {
                // Setting the same field again neither reloads its values nor raises a change; any
                // other field, null included, replaces the value rows.
                if (ReferenceEquals(_currentSelectedFreifeld, value)) return;
                _currentSelectedFreifeld = value;
                LoadWertListViewItemsFromFreifeld(value);
                RaisePropertyChanged();
            }
        }

        /// <summary>Die Feldtypen aus tFeldTyp, einmal geladen.</summary>
        public List<IFeldTyp> SelectableFeldTypen => _selectableFeldTypen ??= cylatroFeldtypList.FindAll().Select(f => (IFeldTyp)new FeldTyp(f)).ToList();

        /// <summary>
        /// Every value of the output-route enum, labelled by its enum name.
        /// </summary>
        public List<KeyValuePair<string, cylatroAttributBase.AttributAusgabeweg>> SelectableAusgabewege { get; } =
            Enum.GetValues(typeof(cylatroAttributBase.AttributAusgabeweg)).Cast<cylatroAttributBase.AttributAusgabeweg>()
                .Select(a => new KeyValuePair<string, cylatroAttributBase.AttributAusgabeweg>(a.ToString(), a)).ToList();

        public SimpleDeltaBindingList<FreifeldWertlistColumnDefinition> FreifeldWertListViewItems { get; private set; } = new SimpleDeltaBindingList<FreifeldWertlistColumnDefinition>();

        public void LoadWertListViewItemsFromFreifeld(IFreifeld freifeld)
        {
            // Replaces the list object instead of clearing it, so bindings to the old list must
            // rebind; a null field or null Werte gives an empty list.
            FreifeldWertListViewItems = new SimpleDeltaBindingList<FreifeldWertlistColumnDefinition>(
                (freifeld?.Werte ?? Enumerable.Empty<string>()).Select(w => new FreifeldWertlistColumnDefinition(w)).ToList());
            RaisePropertyChanged(nameof(FreifeldWertListViewItems));
        }

        public void SaveWertListViewItemsToFreifeld(IFreifeld freifeld)
        {
            if (freifeld == null) return;
            // Overwrites the field's values with the rows in their current order; a null field is
            // ignored.
            freifeld.Werte = FreifeldWertListViewItems.Select(w => w.Wert).ToList();
        }
    }
}
