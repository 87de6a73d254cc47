/*
 * Holds the measuring unit being edited and exposes its codes and per-language name rows for
 * binding. Setting CurrentEinheit rebuilds the rows from the language list given at construction
 * and raises change notifications for every dependent property. The code setters write straight
 * into the unit and notify only on a real change. With no unit selected, the codes read as empty
 * and writes are ignored.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.classes.Models.Einheit.Mass;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace melveFen.Forms.Einstellungen.Einheiten.Editor
{
    /// <summary>
    /// The selected measuring unit's display code, code and names, one row a language in use.
    /// </summary>
    public class MassEinheitenEditorViewModel : IMassEinheitenEditorViewModel
    {
        private readonly IList<cylatroSpracheused> _sprachen;
        private IMassEinheit _currentEinheit;

        public MassEinheitenEditorViewModel(IList<cylatroSpracheused> sprachen)
        {
            _sprachen = sprachen;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IMassEinheit CurrentEinheit
        {
            get { return _currentEinheit; }
            set
            {
                _currentEinheit = value;
                MasseinheitSprachenListViewItems.Clear();
                if (value != null)
                    MasseinheitSprachenListViewItems.AddRange(_sprachen.Select(s => new MassEinheitEditorColumnDefinition((MassEinheit)value, s)));
                OnPropertyChanged(nameof(CurrentEinheit));
                // DisplayCode and UnitCode are derived from the unit, so they are announced too
                // and bound controls reread them.
                OnPropertyChanged(nameof(DisplayCode));
                OnPropertyChanged(nameof(UnitCode));
            }
        }

        public string DisplayCode
        {
            get { return _currentEinheit?.DisplayCode ?? string.Empty; }
            set
            {
                // Skipping an equal value means a binding that writes back the same text raises no
                // further change event.
                if (_currentEinheit == null || _currentEinheit.DisplayCode == value)
                    return;
                _currentEinheit.DisplayCode = value;
                OnPropertyChanged(nameof(DisplayCode));
            }
        }

        public string UnitCode
        {
            get { return _currentEinheit?.Code ?? string.Empty; }
            set
            {
                if (_currentEinheit == null || _currentEinheit.Code == value)
                    return;
                _currentEinheit.Code = value;
                OnPropertyChanged(nameof(UnitCode));
            }
        }

        public SimpleDeltaBindingList<MassEinheitEditorColumnDefinition> MasseinheitSprachenListViewItems { get; } = new SimpleDeltaBindingList<MassEinheitEditorColumnDefinition>();

        private void OnPropertyChanged(string cName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName));
        }
    }
}
