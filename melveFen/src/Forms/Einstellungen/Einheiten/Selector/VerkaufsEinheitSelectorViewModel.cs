/*
 * Does for sales units what the measuring unit view model does: a SimpleDeltaBindingList of units,
 * a separate row list that only SyncronizeListViewItemsWithVkEinheitList rebuilds, and a
 * CurrentSelectedEinheit whose PropertyChanged the top view model forwards to the editor. Validate
 * has no code check, only the checks for missing and duplicate names. Save deletes the removed
 * units, saves the changed ones and resets the tracking.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.classes.Models.Einheit;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace melveFen.Forms.Einstellungen.Einheiten.Selector
{
    /// <summary>
    /// The sales units with their rows in the list; Save deletes the removed units and writes the new and changed ones.
    /// </summary>
    public class VerkaufsEinheitSelectorViewModel : IVerkaufsEinheitSelectorViewModel
    {
        private readonly IList<cylatroSpracheused> _sprachen;
        private readonly int _kStandardSprache;
        private readonly SimpleDeltaBindingList<IEinheit> _einheitList;
        private IEinheit _currentSelectedEinheit;

        public VerkaufsEinheitSelectorViewModel(IList<IEinheit> einheiten, IList<cylatroSpracheused> sprachen, int kStandardSprache)
        {
            _sprachen = sprachen;
            _kStandardSprache = kStandardSprache;
            _einheitList = new SimpleDeltaBindingList<IEinheit>(einheiten);
            // Builds the rows from the given units at once.
            SyncronizeListViewItemsWithVkEinheitList();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public SimpleDeltaBindingList<VerkaufsEinheitenSelectorColumnDefinition> EinheitSelectorListViewItems { get; } = new SimpleDeltaBindingList<VerkaufsEinheitenSelectorColumnDefinition>();

        public IEinheit CurrentSelectedEinheit
        {
            get { return _currentSelectedEinheit; }
            set
            {
                _currentSelectedEinheit = value;
                // Raised on every set, even when the value is the same.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentSelectedEinheit)));
            }
        }

        public IDeltaList<IEinheit> EinheitList => _einheitList;

        public void SelectEinheit(IEinheit current)
        {
            CurrentSelectedEinheit = current;
        }

        public void AddEinheit(IEinheit einheit)
        {
            _einheitList.Add(einheit);
        }

        public IEinheit CreateNewVerkaufsEinheit()
        {
            // Only the standard language gets a name, so with more languages in use the new unit
            // fails the name check in Validate once it counts as changed.
            return new VerkaufsEinheit(new cylatroEinheit(), _kStandardSprache,
                new Dictionary<int, string> { { _kStandardSprache, EinheitenVerwaltungRessources.VerkaufsEinheitSelectorListe_NeueVerkaufseinheitStandardName } });
        }

        public void DeleteVerkaufsEinheit(IEnumerable<IEinheit> itemsToDelete)
        {
            // Copied, so the argument may be the unit list itself.
            foreach (IEinheit einheit in itemsToDelete.ToList())
            {
                _einheitList.Remove(einheit);
                // Clearing the selection sets the editor's unit to null through the top view
                // model.
                if (einheit == CurrentSelectedEinheit)
                    CurrentSelectedEinheit = null;
            }
        }

        public void SyncronizeListViewItemsWithVkEinheitList()
        {
            EinheitSelectorListViewItems.Clear();
            EinheitSelectorListViewItems.AddRange(_einheitList.Select(e => new VerkaufsEinheitenSelectorColumnDefinition(e)));
        }

        /// <summary>
        /// A new or changed unit needs a name in every language in use, and no two units may share a name in one language.
        /// </summary>
        public string Validate()
        {
            // Only changed units must have a name in every language. Example: with languages 1 and
            // 2 in use, a changed unit named only in 1 returns the EinheitOhneNamen message.
            if (_einheitList.Where(e => e.HasChanged).Any(e => _sprachen.Any(s => string.IsNullOrWhiteSpace(e.GetName(s.kSprache)))))
                return EinheitenVerwaltungRessources.VerkaufseinheitenValidationError_Baloon_Message_EinheitOhneNamen;
            // All units take part here and blanks are skipped. Names are trimmed and compared
            // ordinally without case, so "Stück" and "stück " in one language count as the same
            // name.
            if (_sprachen.Any(s => _einheitList.Select(e => e.GetName(s.kSprache)).Where(n => !string.IsNullOrWhiteSpace(n))
                    .GroupBy(n => n.Trim(), System.StringComparer.OrdinalIgnoreCase).Any(g => g.Count() > 1)))
                return EinheitenVerwaltungRessources.VerkaufseinheitenValidationError_Baloon_Message_EinheitExistiertMehrfach;
            return string.Empty;
        }

        public void Save()
        {
            // Deletes run first, then the saves of changed units.
            foreach (IEinheit einheit in _einheitList.GetChangeSet().DeletedItems)
                einheit.Delete();
            foreach (IEinheit einheit in _einheitList.Where(e => e.HasChanged))
                einheit.Save();
            // The units have written themselves; the list only forgets what it tracked.
            _einheitList.SyncToDatabase();
        }
    }
}
