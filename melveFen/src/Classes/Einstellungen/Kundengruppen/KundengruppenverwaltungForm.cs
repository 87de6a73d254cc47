// Written: the customer group management window; the first commit holds only the groups' models
// (Models/IKundengruppe, IKundengruppeSprache), no window and no texts of its own.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.Einstellungen.KundenDrucktexte.Models;
using melveFen.Classes.Einstellungen.KundenDrucktexte.Resources;
using melveFen.Classes.Einstellungen.Kundengruppen.Models;
using privaNix;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Classes.Einstellungen.Kundengruppen
{
    /// <summary>
    /// The customer groups in a list (left) and the selected group's name, rebate, default flag, net prices in the web
    /// shop, print text and names per language (right). Only one group is the default. OK deletes the removed groups and writes the
    /// new and changed ones.
    /// </summary>
    public class KundengruppenverwaltungForm : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// This is the caller's list itself, edited in place by Neu and Loeschen. Speichern writes
        /// its changed entries.
        /// </summary>
        private readonly List<Kundengruppe> _gruppen;
        /// <summary>
        /// Removed groups are deleted in the database only when OK saves.
        /// </summary>
        private readonly List<Kundengruppe> _geloescht = new List<Kundengruppe>();
        private readonly System.Windows.Forms.ListView _lvKundengruppen;
        private readonly GroupBox _gbKundengruppe;
        private readonly TextBox _tbBezeichnung;
        private readonly NumericUpDown _nudRabatt;
        private readonly CheckBox _cbStandard;
        private readonly CheckBox _cbNettopreise;
        /// <summary>
        /// Item 0 is the no-print-text string, and the rest are the print texts loaded once when
        /// the window is built.
        /// </summary>
        private readonly ComboBox _cbDrucktext;
        private readonly DataGridView _dgvNamen;
        private Kundengruppe _gruppe;
        /// <summary>
        /// True for the whole of Anzeigen, so every change handler that fires while controls are
        /// filled returns in Uebernehmen without touching a group.
        /// </summary>
        private bool _bLaedt;

        public KundengruppenverwaltungForm(List<Kundengruppe> gruppen)
        {
            _gruppen = gruppen;
            Name = nameof(KundengruppenverwaltungForm);
            Text = "Kundengruppen";
            Size = new System.Drawing.Size(820, 480);

            _lvKundengruppen = new System.Windows.Forms.ListView { Name = "lvKundengruppen", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
            _lvKundengruppen.Columns.Add("Bezeichnung", 160);
            _lvKundengruppen.Columns.Add("Rabatt", 60);
            _lvKundengruppen.Columns.Add("Standard", 60);
            _lvKundengruppen.Columns.Add("Alle Sprachen", 80);
            // Without exactly one selected row, Anzeigen gets null and the edit side is cleared
            // and disabled.
            _lvKundengruppen.SelectedIndexChanged += (sender, e) => Anzeigen(_lvKundengruppen.SelectedItems.Count == 1 ? (Kundengruppe)_lvKundengruppen.SelectedItems[0].Tag : null);
            var btnNeu = new Button { Name = "btnNeu", Text = "Neu", AutoSize = true };
            btnNeu.Click += (sender, e) => Neu();
            var btnLoeschen = new Button { Name = "btnLoeschen", Text = "Löschen", AutoSize = true };
            btnLoeschen.Click += (sender, e) => Loeschen();
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pnlButtons.Controls.AddRange(new Control[] { btnNeu, btnLoeschen });
            var gbKundengruppen = new GroupBox { Text = "Kundengruppen", Dock = DockStyle.Fill };
            gbKundengruppen.Controls.Add(_lvKundengruppen);
            gbKundengruppen.Controls.Add(pnlButtons);

            _tbBezeichnung = new TextBox { Name = "tbBezeichnung", Dock = DockStyle.Top };
            // Every editor writes through Uebernehmen, which applies the change to the selected
            // group and refreshes the list.
            _tbBezeichnung.TextChanged += (sender, e) => Uebernehmen(g => g.Bezeichnung = _tbBezeichnung.Text);
            _nudRabatt = new NumericUpDown { Name = "nudRabatt", Dock = DockStyle.Top, DecimalPlaces = 2, Minimum = 0, Maximum = 100 };
            _nudRabatt.ValueChanged += (sender, e) => Uebernehmen(g => g.Rabatt = _nudRabatt.Value);
            _cbStandard = new CheckBox { Name = "cbStandard", Text = "Standardkundengruppe", Dock = DockStyle.Top, AutoSize = true };
            _cbStandard.CheckedChanged += (sender, e) => Uebernehmen(StandardSetzen);
            _cbNettopreise = new CheckBox { Name = "cbNettopreise", Text = "Nettopreise im Webshop anzeigen", Dock = DockStyle.Top, AutoSize = true };
            _cbNettopreise.CheckedChanged += (sender, e) => Uebernehmen(g => g.IstNettopreiseImWebShopAnzeigen = _cbNettopreise.Checked);
            _cbDrucktext = new ComboBox { Name = "cbDrucktext", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            _cbDrucktext.Items.Add(KundenDrucktexteResources.Auswahl_KeinDrucktext);
            _cbDrucktext.Items.AddRange(KundenDrucktext.AlleLaden().Cast<object>().ToArray());
            // The string entry casts to null, so choosing no print text stores 0.
            _cbDrucktext.SelectedIndexChanged += (sender, e) => Uebernehmen(g => g.InterneKundenDrucktextNummer = (_cbDrucktext.SelectedItem as KundenDrucktext)?.InterneKundenDrucktextNummer ?? 0);
            // Only the two declared columns show, and rows can be neither added nor deleted, so
            // the grid edits just the names of the group's existing languages.
            _dgvNamen = new DataGridView { Name = "dgvNamen", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false };
            _dgvNamen.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(KundengruppeSprache.Sprache), HeaderText = "Sprache", ReadOnly = true, Width = 150 });
            _dgvNamen.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(KundengruppeSprache.Bezeichnung), HeaderText = "Bezeichnung", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            // Refreshes the list after a name cell is committed, so the Alle Sprachen column
            // follows the edit.
            _dgvNamen.CellValueChanged += (sender, e) => ListeAktualisieren();
            _gbKundengruppe = new GroupBox { Text = "Kundengruppe", Dock = DockStyle.Fill, Enabled = false };
            // Top-docked controls added later dock first. From the top down this shows the name
            // label and box, the rebate label and box, the two check boxes, and the print text
            // label and box, with the grid filling the rest.
            _gbKundengruppe.Controls.AddRange(new Control[]
            {
                _dgvNamen, _cbDrucktext, new Label { Text = "Drucktext", Dock = DockStyle.Top, AutoSize = true }, _cbNettopreise, _cbStandard, _nudRabatt, new Label { Text = "Rabatt (%)", Dock = DockStyle.Top, AutoSize = true }, _tbBezeichnung,
                new Label { Text = "Bezeichnung", Dock = DockStyle.Top, AutoSize = true }
            });

            var split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 380 };
            split.Panel1.Controls.Add(gbKundengruppen);
            split.Panel2.Controls.Add(_gbKundengruppe);
            var oFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            oFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.OK, Name = "OK" });
            oFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel, Name = "Abbrechen" });
            oFooter.AssignToForm(this);
            DialogFooter = oFooter;
            Controls.Add(split);
            Controls.Add(oFooter);

            ListeAnzeigen();
            // Closing with OK saves first and the window stays open when saving fails. Cancel
            // closes without writing.
            FormClosing += (sender, e) => e.Cancel = DialogResult == DialogResult.OK && !Speichern();
        }

        /// <summary>The footer with OK and Cancel.</summary>
        public cylatroDialogFooter DialogFooter { get; }

        /// <summary>
        /// Rebuilds the rows with four empty cells each for ListeAktualisieren to fill. The Tag
        /// holds the group.
        /// </summary>
        private void ListeAnzeigen()
        {
            _lvKundengruppen.Items.Clear();
            foreach (Kundengruppe gruppe in _gruppen)
                _lvKundengruppen.Items.Add(new ListViewItem(new string[4]) { Tag = gruppe });
            ListeAktualisieren();
        }

        private void ListeAktualisieren()
        {
            foreach (ListViewItem zeile in _lvKundengruppen.Items)
            {
                var gruppe = (Kundengruppe)zeile.Tag;
                zeile.SubItems[0].Text = gruppe.Bezeichnung;
                // The format "0.##" drops trailing zeros: 10 shows as 10 and 12.5 as 12.5, using
                // the current culture's decimal separator.
                zeile.SubItems[1].Text = gruppe.Rabatt.ToString("0.##");
                zeile.SubItems[2].Text = gruppe.IstStandard ? "Ja" : "Nein";
                zeile.SubItems[3].Text = gruppe.AlleSprachenGesetztListView ? "Ja" : "Nein";
            }
        }

        private void Anzeigen(Kundengruppe gruppe)
        {
            _gruppe = gruppe;
            _bLaedt = true;
            _tbBezeichnung.Text = gruppe?.Bezeichnung ?? "";
            // Setting a NumericUpDown value outside 0 to 100 throws, so the rebate is clamped for
            // display: 120 shows as 100 and -5 as 0. Because _bLaedt is set, the clamped value is
            // not written back, and the group keeps 120 until the user changes the box.
            _nudRabatt.Value = Math.Min(Math.Max(gruppe?.Rabatt ?? 0, _nudRabatt.Minimum), _nudRabatt.Maximum);
            _cbStandard.Checked = gruppe?.IstStandard ?? false;
            _cbNettopreise.Checked = gruppe?.IstNettopreiseImWebShopAnzeigen ?? false;
            // Picks the print text with the group's key, or item 0 when none matches or no group
            // is shown.
            _cbDrucktext.SelectedItem = _cbDrucktext.Items.OfType<KundenDrucktext>().FirstOrDefault(d => d.InterneKundenDrucktextNummer == gruppe?.InterneKundenDrucktextNummer) ?? _cbDrucktext.Items[0];
            // The BindingList wraps the group's own Namen list, so edits in the grid land in the
            // group directly.
            _dgvNamen.DataSource = gruppe == null ? null : new BindingList<KundengruppeSprache>(gruppe.Namen);
            _gbKundengruppe.Enabled = gruppe != null;
            _bLaedt = false;
        }

        private void Uebernehmen(Action<Kundengruppe> aendern)
        {
            // Changes made while loading, or with no group shown, are ignored.
            if (_bLaedt || _gruppe == null)
                return;
            aendern(_gruppe);
            ListeAktualisieren();
        }

        /// <summary>Only one group is the default: making one the default takes it from the others.</summary>
        private void StandardSetzen(Kundengruppe gruppe)
        {
            // For example, if A is the default and the user ticks B, then B becomes the default
            // and A loses it. Unticking B leaves no default at all.
            gruppe.IstStandard = _cbStandard.Checked;
            if (!gruppe.IstStandard)
                return;
            foreach (Kundengruppe andere in _gruppen.Where(g => g != gruppe && g.IstStandard))
                andere.IstStandard = false;
        }

        private void Neu()
        {
            Kundengruppe gruppe = Kundengruppe.Neu("Neue Kundengruppe");
            _gruppen.Add(gruppe);
            ListeAnzeigen();
            // The new group has exactly one row, so Single finds it. Selecting it opens it for
            // editing.
            _lvKundengruppen.Items.Cast<ListViewItem>().Single(i => i.Tag == gruppe).Selected = true;
            Anzeigen(gruppe);
        }

        private void Loeschen()
        {
            // Nothing happens without a selected group or unless the user answers Yes.
            if (_gruppe == null || ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>().ShowMessage(
                    "Soll die Kundengruppe \"" + _gruppe.Bezeichnung + "\" gelöscht werden?", Text, MessageBoxButton.YesNo, MessageBoxIcon.Question)
                != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                return;
            _gruppen.Remove(_gruppe);
            _geloescht.Add(_gruppe);
            // Clears and disables the edit side before the list is rebuilt without the group.
            Anzeigen(null);
            ListeAnzeigen();
        }

        private bool Speichern()
        {
            // Commits a name cell that is still being edited, so its value reaches the group
            // before saving.
            _dgvNamen.EndEdit();
            try
            {
                // Deletes go first and the list is then cleared, so pressing OK again after a
                // failed save does not delete again.
                foreach (Kundengruppe gruppe in _geloescht)
                    gruppe.Delete();
                _geloescht.Clear();
                // Only groups that report HasChanged are written.
                foreach (Kundengruppe gruppe in _gruppen.Where(g => g.HasChanged))
                    gruppe.Save();
                return true;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                // Returning false makes FormClosing cancel the close after the error is shown.
                return false;
            }
        }
    }
}
