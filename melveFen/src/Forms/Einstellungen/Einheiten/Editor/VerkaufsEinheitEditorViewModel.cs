/*
 * Works like the measuring unit editor model, but for sales units. Setting CurrentEinheit rebuilds
 * one name row per language from the list given at construction and announces CurrentEinheit and
 * UnitCode. UnitCode reads as empty and ignores writes while no unit is selected. The rows write
 * names directly into the unit through SetName.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.classes.Models.Einheit;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using talteNor.Actions;

namespace melveFen.Forms.Einstellungen.Einheiten.Editor
{
    /// <summary>
    /// The selected sales unit's code and its names, one row a language in use.
    /// </summary>
    public class VerkaufsEinheitEditorViewModel : IVerkaufsEinheitEditorViewModel
    {
        private readonly IList<cylatroSpracheused> _sprachen;
        private IEinheit _currentEinheit;

        public VerkaufsEinheitEditorViewModel(IList<cylatroSpracheused> sprachen)
        {
            _sprachen = sprachen;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IEinheit CurrentEinheit
        {
            get { return _currentEinheit; }
            set
            {
                _currentEinheit = value;
                VerkaufseinheitSprachenListViewItems.Clear();
                if (value != null)
                    VerkaufseinheitSprachenListViewItems.AddRange(_sprachen.Select(s => new VerkaufsEinheitEditorColumnDefinition(value, s)));
                OnPropertyChanged(nameof(CurrentEinheit));
                OnPropertyChanged(nameof(UnitCode));
            }
        }

        public string UnitCode
        {
            get { return _currentEinheit?.Code ?? string.Empty; }
            set
            {
                // Returns without notification when nothing is selected or the code is unchanged,
                // so writing back the same value raises no second event.
                if (_currentEinheit == null || _currentEinheit.Code == value)
                    return;
                _currentEinheit.Code = value;
                OnPropertyChanged(nameof(UnitCode));
            }
        }

        public SimpleDeltaBindingList<VerkaufsEinheitEditorColumnDefinition> VerkaufseinheitSprachenListViewItems { get; } = new SimpleDeltaBindingList<VerkaufsEinheitEditorColumnDefinition>();

        public SimpleAction VerkaufseinheitenLenghtExceeded { get; } = new SimpleAction();

        private void OnPropertyChanged(string cName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName));
        }
    }
}
