/*
 * Keeps the measuring units in a SimpleDeltaBindingList, whose change set gives Save the removed
 * units, and keeps a separate row list for the view. AddEinheit and DeleteMassEinheit change only
 * the unit list; the rows follow it only when SyncronizeListViewItemsWithMassEinheitList runs.
 * Setting CurrentSelectedEinheit raises PropertyChanged, which the top view model passes on to the
 * editor. Validate returns the first problem's message or an empty string, and Save deletes, then
 * writes, then resets the tracking.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.classes.Models.Einheit.Mass;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace melveFen.Forms.Einstellungen.Einheiten.Selector
{
    /// <summary>
    /// The measuring units with their rows in the list; Save deletes the removed units and writes the new and changed ones.
    /// </summary>
    public class MassEinheitenSelectorViewModel : IMassEinheitenSelectorViewModel
    {
        private readonly IList<cylatroSpracheused> _sprachen;
        private readonly int _kStandardSprache;
        private readonly SimpleDeltaBindingList<IMassEinheit> _einheitList;
        private IMassEinheit _currentSelectedEinheit;

        public MassEinheitenSelectorViewModel(IList<IMassEinheit> einheiten, IList<cylatroSpracheused> sprachen, int kStandardSprache)
        {
            _sprachen = sprachen;
            _kStandardSprache = kStandardSprache;
            _einheitList = new SimpleDeltaBindingList<IMassEinheit>(einheiten);
            // Builds the rows from the given units right away, so the list shows them before any
            // change.
            SyncronizeListViewItemsWithMassEinheitList();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public SimpleDeltaBindingList<MassEinheitenSelectorColumnDefinition> EinheitSelectorListViewItems { get; } = new SimpleDeltaBindingList<MassEinheitenSelectorColumnDefinition>();

        public IMassEinheit CurrentSelectedEinheit
        {
            get { return _currentSelectedEinheit; }
            set
            {
                _currentSelectedEinheit = value;
                // Raised on every set, also when the value is the same or null.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentSelectedEinheit)));
            }
        }

        public IDeltaList<IMassEinheit> EinheitList => _einheitList;

        public void SelectEinheit(IMassEinheit current)
        {
            CurrentSelectedEinheit = current;
        }

        public void AddEinheit(IMassEinheit einheit)
        {
            _einheitList.Add(einheit);
        }

        public IMassEinheit CreateNewMassEinheit()
        {
            // A new unit gets a name only in the standard language, so with a second language in
            // use it fails Validate's name check once it counts as changed.
            return new MassEinheit(new cylatroMasseinheit(), _kStandardSprache,
                new Dictionary<int, string> { { _kStandardSprache, EinheitenVerwaltungRessources.MassEinheitSelectorListe_NeueMasseinheitStandardName } });
        }

        public void DeleteMassEinheit(IEnumerable<IMassEinheit> itemsToDelete)
        {
            // Copied first, so the argument may be the unit list itself without removing from a
            // list while enumerating it.
            foreach (IMassEinheit einheit in itemsToDelete.ToList())
            {
                _einheitList.Remove(einheit);
                // Removing the selected unit clears the selection, and through the top view model
                // this sets the editor's unit to null.
                if (einheit == CurrentSelectedEinheit)
                    CurrentSelectedEinheit = null;
            }
        }

        public void SyncronizeListViewItemsWithMassEinheitList()
        {
            EinheitSelectorListViewItems.Clear();
            EinheitSelectorListViewItems.AddRange(_einheitList.Select(e => new MassEinheitenSelectorColumnDefinition(e)));
        }

        /// <summary>
        /// A new or changed unit needs a code and a name in every language in use, and no two units may share a name in
        /// one language.
        /// </summary>
        public string Validate()
        {
            // The checks run in order and the first one that fails decides the message: missing
            // code, missing name, then duplicate name. The first two look only at changed units.
            if (_einheitList.Where(e => e.HasChanged).Any(e => string.IsNullOrWhiteSpace(e.Code)))
                return EinheitenVerwaltungRessources.MasseinheitenValidationError_Baloon_Message_KeinKuerzelVergeben;
            if (_einheitList.Where(e => e.HasChanged).Any(e => _sprachen.Any(s => string.IsNullOrWhiteSpace(((MassEinheit)e).GetName(s.kSprache)))))
                return EinheitenVerwaltungRessources.MasseinheitenValidationError_Baloon_Message_EinheitOhneNamen;
            // Covers every unit, changed or not, in each language and skips blanks. Names are
            // trimmed and compared ordinally without case, so "Liter" and " liter" in one language
            // count as a duplicate.
            if (_sprachen.Any(s => _einheitList.Cast<MassEinheit>().Select(e => e.GetName(s.kSprache)).Where(n => !string.IsNullOrWhiteSpace(n))
                    .GroupBy(n => n.Trim(), System.StringComparer.OrdinalIgnoreCase).Any(g => g.Count() > 1)))
                return EinheitenVerwaltungRessources.MasseinheitenValidationError_Baloon_Message_EinheitMehrfach;
            return string.Empty;
        }

        public void Save()
        {
            // Removed units are deleted before the changed ones are saved.
            foreach (IMassEinheit einheit in _einheitList.GetChangeSet().DeletedItems)
                einheit.Delete();
            foreach (IMassEinheit einheit in _einheitList.Where(e => e.HasChanged))
                einheit.Save();
            // The units have written themselves; the list only forgets what it tracked.
            _einheitList.SyncToDatabase();
        }
    }
}
