/*
 * Builds a WinForms dialog in code for editing import/export groups, their shipping methods and
 * the service switch. The constructor lays out fixed controls, but its handlers read _viewModel,
 * so ViewModel must be set before the user can act. Setting ViewModel fills the checkbox, group
 * tabs and method list from the model. Each group tab is rebuilt from the model whenever the set
 * of groups changes, and each text box writes into its group on every keystroke. OK stores changes
 * only after the model's check passes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;

namespace WMS.Views.Einstellungen
{
    /// <summary>
    /// The shipping settings' dialog (VersandVerwaltungController): one tab per import/export group with its name and its
    /// export and import folders, the groups' shipping methods in a list whose group column offers the groups, and whether
    /// the shipping-data import service runs. OK saves what passes the model's check; a failed check is shown and the dialog
    /// stays open.
    /// Written from its callers (VersandVerwaltungController, VersandVerwaltungViewModel): no file holds it.
    /// </summary>
    public class VersandVerwaltungView : Form
    {
        private readonly TabControl tabGruppen = new TabControl { Name = "tabGruppen", Dock = DockStyle.Top, Height = 150 };
        private readonly DataListView lvVersandarten = new DataListView { Name = "lvVersandarten", Dock = DockStyle.Fill };
        private readonly CheckBox chkServiceAktiv = new CheckBox { Name = "chkServiceAktiv", Text = "Sendungsdatenimport-Service aktiv", AutoSize = true };
        private readonly Button btnNeueGruppe = new Button { Name = "btnNeueGruppe", Text = "Neue Gruppe", AutoSize = true };
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "OK", AutoSize = true };
        private readonly Button btnAbbrechen = new Button { Name = "btnAbbrechen", Text = "Abbrechen", AutoSize = true, DialogResult = DialogResult.Cancel };
        private VersandVerwaltungViewModel _viewModel;

        public VersandVerwaltungView()
        {
            Text = "Versanddaten Import / Export";
            Size = new Size(760, 560);
            StartPosition = FormStartPosition.CenterParent;
            var pnlUnten = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            // With right-to-left flow the first control ends up rightmost, so Abbrechen sits at
            // the right edge, followed by OK, Neue Gruppe and the checkbox.
            pnlUnten.Controls.AddRange(new Control[] { btnAbbrechen, btnOK, btnNeueGruppe, chkServiceAktiv });
            // The fill list is added first, so it is docked last and takes the space left between
            // the bottom panel and the tab strip.
            Controls.Add(lvVersandarten);
            Controls.Add(tabGruppen);
            Controls.Add(pnlUnten);
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            btnNeueGruppe.Click += (sender, e) =>
            {
                _viewModel.CreateNewGroup();
                ZeigeGruppen();
                // ZeigeGruppen adds tabs in the model's order, so this shows the model's last
                // group.
                tabGruppen.SelectedIndex = tabGruppen.TabCount - 1;
            };
            btnOK.Click += BtnOK_Click;
            // Setting Checked in the ViewModel setter also fires this, which writes the loaded
            // value back into the model.
            chkServiceAktiv.CheckedChanged += (sender, e) => _viewModel.SendungsdatenimportServiceAktiv = chkServiceAktiv.Checked;
            lvVersandarten.DoubleClick += (sender, e) =>
            {
                // Editing starts only for a single selected row and always opens its last column.
                if (lvVersandarten.SelectedIndices.Count == 1)
                    lvVersandarten.EditCell(lvVersandarten.SelectedIndices[0], lvVersandarten.Columns.Count - 1);
            };
        }

        public VersandVerwaltungViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                // Renames the existing tabs from the group stored in each tab's Tag without
                // rebuilding them, so the page being typed on stays in place. Each assignment of
                // ViewModel adds another handler.
                _viewModel.RequestRefreshTabNames += (sender, e) =>
                {
                    foreach (TabPage oSeite in tabGruppen.TabPages)
                        oSeite.Text = ((VersandVerwaltungImportViewModel)oSeite.Tag).Name;
                };
                chkServiceAktiv.Checked = _viewModel.SendungsdatenimportServiceAktiv;
                ZeigeGruppen();
                lvVersandarten.DataSource = _viewModel.VersandArtMappings;
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            string cFehler = _viewModel.ValidateMappings();
            // An empty string means the check passed. Any other text is shown, and because
            // DialogResult stays unset the dialog remains open.
            if (cFehler.Length > 0)
            {
                MessageBox.Show(this, cFehler, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _viewModel.SaveSettings();
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        /// <summary>One tab for each group of the model; a removed group loses its tab and the list shows its methods without a group.</summary>
        private void ZeigeGruppen()
        {
            tabGruppen.TabPages.Clear();
            // Iterates over a copy of the model's collection.
            foreach (VersandVerwaltungImportViewModel oGruppe in _viewModel.VersandVerwaltungImportViewModels.ToList())
                tabGruppen.TabPages.Add(GruppenSeite(oGruppe));
        }

        private TabPage GruppenSeite(VersandVerwaltungImportViewModel oGruppe)
        {
            var oSeite = new TabPage(oGruppe.Name) { Tag = oGruppe };
            var oLayout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 4 };
            oLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            oLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            oLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            var txtName = new TextBox { Name = "txtName", Text = oGruppe.Name, Dock = DockStyle.Fill };
            // Every keystroke updates the group, so HasChanges becomes true after the first
            // changed character.
            txtName.TextChanged += (sender, e) => oGruppe.Name = txtName.Text;
            oLayout.Controls.Add(new Label { Text = "Bezeichnung", AutoSize = true }, 0, 0);
            oLayout.Controls.Add(txtName, 1, 0);
            Ordnerzeile(oLayout, 1, "Exportordner", "txtExport", oGruppe.ExportPath, cPfad => oGruppe.ExportPath = cPfad);
            Ordnerzeile(oLayout, 2, "Importordner", "txtImport", oGruppe.ImportPath, cPfad => oGruppe.ImportPath = cPfad);
            var btnLoeschen = new Button { Name = "btnGruppeLoeschen", Text = "Gruppe löschen", AutoSize = true };
            btnLoeschen.Click += (sender, e) =>
            {
                oGruppe.Delete();
                ZeigeGruppen();
                // The list is bound again so it shows the mappings as they are after the group was
                // removed.
                lvVersandarten.DataSource = _viewModel.VersandArtMappings;
            };
            oLayout.Controls.Add(btnLoeschen, 1, 3);
            oSeite.Controls.Add(oLayout);
            return oSeite;
        }

        private static void Ordnerzeile(TableLayoutPanel oLayout, int nZeile, string cText, string cName, string cPfad, Action<string> setzePfad)
        {
            var txtPfad = new TextBox { Name = cName, Text = cPfad, Dock = DockStyle.Fill };
            // A folder chosen through the button also sets Text, so it reaches the group along
            // this same path.
            txtPfad.TextChanged += (sender, e) => setzePfad(txtPfad.Text);
            var btnWaehlen = new Button { Text = "...", AutoSize = true };
            btnWaehlen.Click += (sender, e) =>
            {
                // The browser opens at the folder currently typed in, and the using block disposes
                // it after it closes.
                using (var oDialog = new FolderBrowserDialog { SelectedPath = txtPfad.Text })
                {
                    if (oDialog.ShowDialog() == DialogResult.OK)
                        txtPfad.Text = oDialog.SelectedPath;
                }
            };
            oLayout.Controls.Add(new Label { Text = cText, AutoSize = true }, 0, nZeile);
            oLayout.Controls.Add(txtPfad, 1, nZeile);
            oLayout.Controls.Add(btnWaehlen, 2, nZeile);
        }
    }
}
