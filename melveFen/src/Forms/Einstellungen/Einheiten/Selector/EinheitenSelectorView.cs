/*
 * A list control shared by both unit kinds, built in code from a search box, a details ListView
 * and the Anlegen and Löschen buttons. A subclass hands in a BindingList of rows through SetZeilen
 * and says how to get a row's unit and name and how to confirm a deletion. The base class rebuilds
 * the shown items from that list whenever the search text or the list changes. The control reports
 * only through its actions: one selected row, a request for a new unit, and the confirmed units to
 * delete; it never changes the list itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;

namespace melveFen.Forms.Einstellungen.Einheiten.Selector
{
    /// <summary>
    /// The list of one unit kind with its search and its buttons: Anlegen asks for a new unit, Löschen asks for the
    /// selected units to be deleted once confirmed, a selection reports its row.
    /// </summary>
    public abstract class EinheitenSelectorView<TEinheit, TZeile> : UserControl where TEinheit : class where TZeile : class
    {
        private readonly TextBox _tbSuche;
        private readonly ListView _lvEinheiten;
        /// <summary>
        /// The bound rows; null shows an empty list.
        /// </summary>
        private BindingList<TZeile> _zeilen;

        protected EinheitenSelectorView(string cSpalteName, string cAnlegen, string cLoeschen)
        {
            _tbSuche = new TextBox { Name = "tbSuche", Dock = DockStyle.Top };
            _tbSuche.TextChanged += (sender, e) => Anzeigen();
            _lvEinheiten = new ListView { Name = "lvEinheiten", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
            _lvEinheiten.Columns.Add(cSpalteName, 200);
            _lvEinheiten.SelectedIndexChanged += (sender, e) =>
            {
                // Reports only when exactly one row is selected: selecting several rows, or losing
                // the selection in a rebuild, fires nothing, so nothing tells listeners that the
                // earlier row is no longer selected.
                if (_lvEinheiten.SelectedItems.Count == 1)
                    ActionSelectedItemsChanged.Fire((TZeile)_lvEinheiten.SelectedItems[0].Tag);
            };
            var btnAnlegen = new Button { Name = "btnAnlegen", Text = cAnlegen, AutoSize = true };
            btnAnlegen.Click += (sender, e) => ActionRequestAddNew.Fire();
            var btnLoeschen = new Button { Name = "btnLoeschen", Text = cLoeschen, AutoSize = true };
            btnLoeschen.Click += (sender, e) => Loeschen();
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pnlButtons.Controls.AddRange(new Control[] { btnAnlegen, btnLoeschen });
            Controls.Add(_lvEinheiten);
            Controls.Add(_tbSuche);
            Controls.Add(pnlButtons);
        }

        protected SimpleAction ActionRequestAddNew { get; } = new SimpleAction();

        protected cylatroAction<TEinheit> ActionDelete { get; } = new cylatroAction<TEinheit>();

        public cylatroAction<TZeile> ActionSelectedItemsChanged { get; } = new cylatroAction<TZeile>();

        /// <summary>Selects the unit's row, as a click on it would.</summary>
        public void Auswaehlen(TEinheit einheit)
        {
            // Rows are matched by reference to their unit; if the unit's row is filtered out by
            // the search, it is not found and the call does nothing.
            ListViewItem zeile = _lvEinheiten.Items.Cast<ListViewItem>().FirstOrDefault(i => EinheitVon((TZeile)i.Tag) == einheit);
            if (zeile == null)
                return;
            // Clearing first makes the next selection the only one, so SelectedIndexChanged then
            // sees one row and fires ActionSelectedItemsChanged.
            _lvEinheiten.SelectedItems.Clear();
            zeile.Selected = true;
        }

        /// <summary>Shows the rows' names anew, after a unit was renamed in its editor.</summary>
        public void NamenAktualisieren()
        {
            // Only the texts change; the search filter is not applied again, so a renamed row
            // stays shown until the next rebuild.
            foreach (ListViewItem zeile in _lvEinheiten.Items)
                zeile.Text = NameVon((TZeile)zeile.Tag);
        }

        /// <summary>The rows shown, filtered by the search text.</summary>
        protected void SetZeilen(BindingList<TZeile> zeilen)
        {
            // Removes the old list's handler so that its later changes no longer rebuild this
            // control.
            if (_zeilen != null)
                _zeilen.ListChanged -= ZeilenGeaendert;
            _zeilen = zeilen;
            if (_zeilen != null)
                _zeilen.ListChanged += ZeilenGeaendert;
            Anzeigen();
        }

        protected abstract TEinheit EinheitVon(TZeile zeile);

        protected abstract string NameVon(TZeile zeile);

        /// <summary>Asks whether the units are to be deleted; false keeps them.</summary>
        protected abstract bool LoeschenBestaetigt(IList<TEinheit> einheiten);

        private void ZeilenGeaendert(object sender, ListChangedEventArgs e) => Anzeigen();

        private void Anzeigen()
        {
            // Example: the search "gramm" keeps rows named "Gramm" and "Kilogramm", and a blank or
            // space-only search shows every row. Rebuilding clears the ListView's selection.
            string cSuche = _tbSuche.Text.Trim();
            _lvEinheiten.BeginUpdate();
            _lvEinheiten.Items.Clear();
            foreach (TZeile zeile in _zeilen ?? Enumerable.Empty<TZeile>())
            {
                if (cSuche.Length == 0 || (NameVon(zeile) ?? "").IndexOf(cSuche, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    _lvEinheiten.Items.Add(new ListViewItem(NameVon(zeile)) { Tag = zeile });
            }

            _lvEinheiten.EndUpdate();
        }

        private void Loeschen()
        {
            List<TEinheit> einheiten = _lvEinheiten.SelectedItems.Cast<ListViewItem>().Select(i => EinheitVon((TZeile)i.Tag)).ToList();
            // With no row selected, nothing is asked and nothing is fired.
            if (einheiten.Count > 0 && LoeschenBestaetigt(einheiten))
                ActionDelete.Fire(einheiten.ToArray());
        }
    }
}
