// Written: the attribute tree of the attribute management; the first commit names this class (IAttributVerwaltungViewModel)
// and its texts (AttributVerwaltungResources, Selector_*), but holds no file of it.
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Shared.Patterns.Observable;
using melveFen.Forms.Einstellungen.Attribute.Resources;
using prireTec.classes.Models.Attribute;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace melveFen.Forms.Einstellungen.Attribute.Selector
{
    /// <summary>
    /// The attributes of the chosen area (Bereich: articles, categories, orders) in their groups (tAttribut.cGruppeName);
    /// adds attributes and groups, moves an attribute to another group and deletes attributes. Each area's list is read
    /// once and kept until it is saved.
    /// </summary>
    public sealed class AttributTreeViewModel : ObservableObject, IAttributContainer
    {
        private readonly Func<cylatroAttributBase.Bezugstyp, IDeltaList<IAttribut>> _laden;
        private readonly Dictionary<cylatroAttributBase.Bezugstyp, IDeltaList<IAttribut>> _listen = new Dictionary<cylatroAttributBase.Bezugstyp, IDeltaList<IAttribut>>();
        private readonly Dictionary<cylatroAttributBase.Bezugstyp, List<string>> _neueGruppen = new Dictionary<cylatroAttributBase.Bezugstyp, List<string>>();
        private cylatroAttributBase.Bezugstyp _currentBereich;
        private IAttribut _currentSelectedAttribut;

        internal AttributTreeViewModel(Func<cylatroAttributBase.Bezugstyp, IDeltaList<IAttribut>> laden)
        {
            _laden = laden;
        }

        /// <summary>The areas that have attributes (as the shop transfer creates them).</summary>
        public IReadOnlyList<cylatroAttributBase.Bezugstyp> Bereiche { get; } = new[] { cylatroAttributBase.Bezugstyp.Artikel, cylatroAttributBase.Bezugstyp.Kategorie, cylatroAttributBase.Bezugstyp.Auftrag };

        public cylatroAttributBase.Bezugstyp CurrentBereich
        {
            get => _currentBereich;
            set
            {
                _currentBereich = value;
                CurrentSelectedAttribut = null;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(AttributList));
                RaisePropertyChanged(nameof(Gruppen));
            }
        }

        public IDeltaList<IAttribut> AttributList => Liste(_currentBereich);

        public IAttribut CurrentSelectedAttribut
        {
            get => _currentSelectedAttribut;
            set
            {
                if (ReferenceEquals(_currentSelectedAttribut, value)) return;
                _currentSelectedAttribut = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>The groups of the area: those of its attributes and those added since, in order of their names.</summary>
        public List<string> Gruppen => AttributList.Select(a => a.Gruppe ?? "").Concat(NeueGruppen(_currentBereich)).Distinct().OrderBy(g => g).ToList();

        /// <summary>The groups added in any area that have no attribute.</summary>
        public IEnumerable<string> LeereGruppen => _neueGruppen.SelectMany(e => e.Value.Where(g => Liste(e.Key).All(a => a.Gruppe != g)));

        public bool HasChanges => _listen.Values.Any(l => l.HasChanged);

        /// <summary>Adds a new attribute (its default name) to <paramref name="gruppe"/> and selects it.</summary>
        public IAttribut AddAttribut(string gruppe, int kFeldTyp)
        {
            IAttribut attribut = Attribut.Neu(_currentBereich, gruppe ?? "", AttributVerwaltungResources.Selector_NewAttribut_DefaultName, kFeldTyp);
            AttributList.Add(attribut);
            CurrentSelectedAttribut = attribut;
            RaisePropertyChanged(nameof(Gruppen));
            return attribut;
        }

        /// <summary>Adds an empty group; false where the area has a group of that name.</summary>
        public bool AddGruppe(string gruppe)
        {
            if (Gruppen.Contains(gruppe))
            {
                return false;
            }

            NeueGruppen(_currentBereich).Add(gruppe);
            RaisePropertyChanged(nameof(Gruppen));
            return true;
        }

        /// <summary>Moves the attribute to the target group.</summary>
        public void ChangeGruppe(IAttribut attribut, string gruppe)
        {
            attribut.Gruppe = gruppe;
            RaisePropertyChanged(nameof(Gruppen));
        }

        public void Delete(IAttribut attribut)
        {
            AttributList.Remove(attribut);
            if (ReferenceEquals(CurrentSelectedAttribut, attribut))
            {
                CurrentSelectedAttribut = null;
            }

            RaisePropertyChanged(nameof(Gruppen));
        }

        /// <summary>The attributes of every area read so far.</summary>
        internal IEnumerable<IAttribut> AlleAttribute => _listen.Values.SelectMany(l => l);

        /// <summary>Writes every area's changes.</summary>
        internal void SaveChanges()
        {
            foreach (IDeltaList<IAttribut> liste in _listen.Values)
            {
                liste.SyncToDatabase();
            }

            _neueGruppen.Clear();
        }

        private IDeltaList<IAttribut> Liste(cylatroAttributBase.Bezugstyp bereich)
        {
            if (!_listen.TryGetValue(bereich, out IDeltaList<IAttribut> liste))
            {
                _listen[bereich] = liste = _laden(bereich);
            }

            return liste;
        }

        private List<string> NeueGruppen(cylatroAttributBase.Bezugstyp bereich)
        {
            if (!_neueGruppen.TryGetValue(bereich, out List<string> gruppen))
            {
                _neueGruppen[bereich] = gruppen = new List<string>();
            }

            return gruppen;
        }
    }
}
