/*
 * Shows the shops passed in as grid rows in the same order, with a text column for the name and
 * then one checkbox column per entry of Spalten, each column's Tag holding its flag. Checkbox
 * edits are committed at once, so the value-changed handler keeps "Alles" and the kinds of a row
 * in step. Clicking Save runs Uebernehmen before ShowDialog returns, which writes each row's
 * checked flags into the shop at the same index of Shops; the caller then reads Shops.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.ControllerClasses.Connector.Komplettabgleich.Resources;

namespace melveFen.ControllerClasses.Connector.Komplettabgleich
{
    /// <summary>
    /// The complete sync dialog: the connector shops, each with a column per kind it may get anew and "Alles" for all of
    /// them; Save takes the choice over (<see cref="Shops"/>). In no file of the first commit: laid out of its texts
    /// (<see cref="KomplettabgleichResources"/>).
    /// </summary>
    public class KomplettabgleichForm : Form
    {
        // Stand-in: the texts' columns Hersteller, Merkmale, CrossSellings, Globale Daten and Order are not offered: no file sets a transfer mark of a shop for them.
        private static readonly KeyValuePair<KomplettabgleichArt, string>[] Spalten =
        {
            new KeyValuePair<KomplettabgleichArt, string>(KomplettabgleichArt.Alles, KomplettabgleichResources.ListViewColumn_Alles),
            new KeyValuePair<KomplettabgleichArt, string>(KomplettabgleichArt.Artikel, KomplettabgleichResources.ListViewColumn_Artikel),
            new KeyValuePair<KomplettabgleichArt, string>(KomplettabgleichArt.Preise, KomplettabgleichResources.ListViewColumn_Preise),
            new KeyValuePair<KomplettabgleichArt, string>(KomplettabgleichArt.Bestaende, KomplettabgleichResources.ListViewColumn_Bestaende),
            new KeyValuePair<KomplettabgleichArt, string>(KomplettabgleichArt.Kategorien, KomplettabgleichResources.ListViewColumn_Kategorien),
            new KeyValuePair<KomplettabgleichArt, string>(KomplettabgleichArt.Artikelbilder, KomplettabgleichResources.ListViewColumn_Artikelbilder),
            new KeyValuePair<KomplettabgleichArt, string>(KomplettabgleichArt.Kategorienbilder, KomplettabgleichResources.ListViewColumn_Kategorienbilder),
            new KeyValuePair<KomplettabgleichArt, string>(KomplettabgleichArt.Herstellerbilder, KomplettabgleichResources.ListViewColumn_Herstellerbilder),
            new KeyValuePair<KomplettabgleichArt, string>(KomplettabgleichArt.Merkmalbilder, KomplettabgleichResources.ListViewColumn_Merkmalbilder),
        };

        private readonly DataGridView _dgvShops;

        public KomplettabgleichForm(IList<KomplettabgleichShop> shops)
        {
            Shops = shops;
            Text = KomplettabgleichResources.Header_Text_Vorbereiten;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(900, 360);

            var lblBeschreibung = new Label { Text = KomplettabgleichResources.Header_Description_Connector, Dock = DockStyle.Top, Height = 40, Padding = new Padding(8) };
            _dgvShops = new DataGridView
            {
                Name = "dgvShops",
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            // Column 0 holds the name and has no Tag, so the grid's checkbox columns run from 1
            // ("Alles") to Spalten.Length.
            _dgvShops.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = KomplettabgleichResources.ListViewColumn_Onlineshop, ReadOnly = true, FillWeight = 200 });
            foreach (var spalte in Spalten)
            {
                _dgvShops.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = spalte.Value, Tag = spalte.Key });
            }

            foreach (var shop in shops)
            {
                // A row starts with the name and one unchecked box per entry of Spalten, so the
                // cell index of a kind is its index in Spalten plus one.
                _dgvShops.Rows.Add(new object[] { shop.cName }.Concat(Spalten.Select(spalte => (object)false)).ToArray());
            }

            // A checkbox cell only raises CellValueChanged once its edit is committed, so
            // committing on the dirty state applies "Alles" as soon as the box is clicked, not
            // only when the cell is left.
            _dgvShops.CurrentCellDirtyStateChanged += (sender, e) => _dgvShops.CommitEdit(DataGridViewDataErrorContexts.Commit);
            _dgvShops.CellValueChanged += dgvShops_CellValueChanged;

            // Shown only when there are no shops; it is brought in front of the grid below.
            var lblLeer = new Label { Name = "lblLeer", Text = KomplettabgleichResources.ListView_Empty_Message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Visible = shops.Count == 0 };
            var btnSpeichern = new Button { Name = "btnSpeichern", Text = KomplettabgleichResources.Footer_Button_Connector_Speichern, DialogResult = DialogResult.OK, Width = 120 };
            var btnAbbrechen = new Button { Text = KomplettabgleichResources.Footer_Button_Connector_Abbrechen, DialogResult = DialogResult.Cancel, Width = 120 };
            var footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            footer.Controls.AddRange(new Control[] { btnAbbrechen, btnSpeichern });
            // Save also closes the dialog with OK, and this handler runs before ShowDialog
            // returns, so Shops is filled when the caller reads it.
            btnSpeichern.Click += (sender, e) => Uebernehmen();

            Controls.Add(lblLeer);
            Controls.Add(_dgvShops);
            Controls.Add(lblBeschreibung);
            Controls.Add(footer);
            lblLeer.BringToFront();
            AcceptButton = btnSpeichern;
            CancelButton = btnAbbrechen;
        }

        /// <summary>The connector shops, with what each gets anew once the dialog is saved.</summary>
        public IList<KomplettabgleichShop> Shops { get; }

        /// <summary>"Alles" checks or clears the row's kinds; a kind cleared clears "Alles".</summary>
        private void dgvShops_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header (row index -1) and on the name column, whose Tag is not a kind,
            // change nothing.
            if (e.RowIndex < 0 || !(_dgvShops.Columns[e.ColumnIndex].Tag is KomplettabgleichArt art))
            {
                return;
            }

            var row = _dgvShops.Rows[e.RowIndex];
            // A cell with no value counts as unchecked.
            bool gesetzt = Equals(row.Cells[e.ColumnIndex].Value, true);
            // The handler sets cells itself, so it is detached meanwhile to keep those changes
            // from re-entering it; finally attaches it again even if setting a cell throws.
            _dgvShops.CellValueChanged -= dgvShops_CellValueChanged;
            try
            {
                if (art == KomplettabgleichArt.Alles)
                {
                    // Cells 2 through Spalten.Length are the kind columns: with 9 entries in
                    // Spalten, cells 2 to 9, leaving the name and "Alles" out.
                    for (int i = 2; i <= Spalten.Length; i++)
                        row.Cells[i].Value = gesetzt;
                }
                else if (!gesetzt)
                {
                    row.Cells[1].Value = false;
                }
            }
            finally
            {
                _dgvShops.CellValueChanged += dgvShops_CellValueChanged;
            }
        }

        /// <summary>Takes each row's checked kinds over into its shop.</summary>
        private void Uebernehmen()
        {
            // Commits a pending edit so a cell still being edited is counted.
            _dgvShops.EndEdit();
            // Rows and Shops share their indices, since the rows were added in the order of Shops
            // and users cannot add or delete rows.
            for (int i = 0; i < Shops.Count; i++)
            {
                var arten = KomplettabgleichArt.Keine;
                for (int spalte = 1; spalte <= Spalten.Length; spalte++)
                {
                    // "Alles" is ORed in too, which gives every kind; checking each kind one by
                    // one without "Alles" gives the same flags, because "Alles" is the union of
                    // them all.
                    if (Equals(_dgvShops.Rows[i].Cells[spalte].Value, true))
                        arten |= (KomplettabgleichArt)_dgvShops.Columns[spalte].Tag;
                }

                Shops[i].Arten = arten;
            }
        }
    }
}
