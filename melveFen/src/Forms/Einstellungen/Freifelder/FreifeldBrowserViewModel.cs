using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.Models.Attribute;
using prireTec.classes.Models.Felder;
using prireTec.classes.Models.Warengruppe;
using prireTec.Collections;
using static prireTec.classes.solsaTec.cylatroAttributBase;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    /// <summary>
    /// Die eigenen Felder je Bereich (Bezugstyp) im Freifelddialog: der gewählte Bereich, seine Felder in ihrer
    /// Reihenfolge und das gewählte Feld; Felder werden angelegt, gelöscht und verschoben.
    /// </summary>
    public sealed class FreifeldBrowserViewModel : ObservableObject, IDisposable
    {
        private Bezugstyp _currentSelectedBezugsTyp;
        private IFreifeld _selectedFreifeld;

        public FreifeldBrowserViewModel(List<KeyValuePair<string, Bezugstyp>> bezugstypen, Bezugstyp? defaultBezugstyp)
        {
            SelectableBezugsTypen = bezugstypen;
            FreifeldLists = bezugstypen.ToDictionary(t => t.Value, t => (IDeltaList<IFreifeld>)prireTec.classes.Models.Attribute.FreifeldList.Load(t.Value));
            // No field is chosen yet: the dialog's models attach to this one only after it is built.
            _currentSelectedBezugsTyp = defaultBezugstyp ?? bezugstypen.First().Value;
        }

        /// <summary>Die Bereiche mit ihrer Beschriftung.</summary>
        public List<KeyValuePair<string, Bezugstyp>> SelectableBezugsTypen { get; }

        /// <summary>Die eigenen Felder jedes Bereichs.</summary>
        public IDictionary<Bezugstyp, IDeltaList<IFreifeld>> FreifeldLists { get; }

        /// <summary>Die Felder des gewählten Bereichs.</summary>
        public IDeltaList<IFreifeld> FreifeldList => FreifeldLists[CurrentSelectedBezugsTyp];

        public Bezugstyp CurrentSelectedBezugsTyp
        {
            get => _currentSelectedBezugsTyp;
            set
            {
                _currentSelectedBezugsTyp = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(FreifeldList));
                SelectedFreifeld = FreifeldList.FirstOrDefault();
            }
        }

        public IFreifeld SelectedFreifeld
        {
            get => _selectedFreifeld;
            set
            {
                if (ReferenceEquals(_selectedFreifeld, value)) return;
                _selectedFreifeld = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>Legt im gewählten Bereich ein neues Feld des Feldtyps an und wählt es.</summary>
        public void CreateAndAddNewFreifeld(IFeldTyp feldTyp)
        {
            var freifeld = Freifeld.Neu(CurrentSelectedBezugsTyp, string.Empty, feldTyp?.FeldTypKey ?? 0, AttributAusgabeweg.Freifelder);
            FreifeldList.Add(freifeld);
            SelectedFreifeld = freifeld;
        }

        public void DeleteFreifelder(IEnumerable<IFreifeld> itemsToDelete)
        {
            foreach (IFreifeld freifeld in itemsToDelete.ToList())
            {
                FreifeldList.Remove(freifeld);
            }

            SelectedFreifeld = FreifeldList.FirstOrDefault();
        }

        /// <summary>Rückt das Feld eine Stelle nach vorn.</summary>
        public void IncreaseSort(IFreifeld freifeld) => Verschiebe(freifeld, -1);

        /// <summary>Rückt das Feld eine Stelle nach hinten.</summary>
        public void DecreaseSort(IFreifeld freifeld) => Verschiebe(freifeld, 1);

        private void Verschiebe(IFreifeld freifeld, int nRichtung)
        {
            int nAlt = FreifeldList.IndexOf(freifeld);
            int nNeu = nAlt + nRichtung;
            if (nAlt < 0 || nNeu < 0 || nNeu >= FreifeldList.Count) return;
            // The list's order is the fields' order; saving numbers them after it.
            IFreifeld anderes = FreifeldList[nNeu];
            FreifeldList[nNeu] = freifeld;
            FreifeldList[nAlt] = anderes;
            SelectedFreifeld = freifeld;
            RaisePropertyChanged(nameof(FreifeldList));
        }

        /// <summary>Nimmt die Warengruppe in die Sichtbarkeiten des gewählten Feldes auf oder entfernt sie, wie angehakt.</summary>
        public void UpdateWarengruppenVisibilityForSelectedItem(WarengruppeViewModel warengruppe)
        {
            if (SelectedFreifeld == null || warengruppe == null) return;
            var vorhanden = SelectedFreifeld.WarengruppenSichtbarkeiten
                .Where(w => w.GetType() == warengruppe.Warengruppe.GetType() && w.Pk == warengruppe.Warengruppe.Pk).ToList();
            if (warengruppe.Checked && vorhanden.Count == 0)
            {
                SelectedFreifeld.WarengruppenSichtbarkeiten.Add(warengruppe.Warengruppe);
            }
            else if (!warengruppe.Checked)
            {
                vorhanden.ForEach(w => SelectedFreifeld.WarengruppenSichtbarkeiten.Remove(w));
            }
        }

        public void Dispose()
        {
            _selectedFreifeld = null;
        }
    }
}
