/*
 * Edits one return in a grid window. The constructor stores the status, condition and reason lists
 * before building the controls, because the grid's selection columns are made from them. It then
 * shows the given view model. Each save writes the comments and, for a new return, the warehouse
 * into the model, then hands it to RetoureBearbeitenController.Commit. On success the window shows
 * the model that comes back, which resets the title, the editable columns and the grid.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Retouren;
using melveFen.Classes.Retouren.Business;
using melveFen.Forms.Retouren.Resources;
using melveFen.Forms.Retouren.ViewModel;
using privaNix;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Retouren
{
    /// <summary>
    /// The returns window: a new return's delivered lines with the quantity that comes back and its reason, or a saved
    /// return's positions with their status and the article's condition; the comments, the warehouse of a new return, and
    /// the goods in of the arrived positions. It saves through <see cref="RetoureBearbeitenController" />.
    /// </summary>
    public class RetoureBearbeiten : talteNor.cylatroForm.cylatroForm
    {
        private RetoureBearbeitenViewModel viewModel;
        private readonly List<cylatroRmstatus> lStatus;
        private readonly List<cylatroZustand> lZustaende;
        private readonly List<RueckgabeGrund> lGruende;
        private Label lblHinweis;
        private Label lblWarenlager;
        private ComboBox cbWarenlager;
        private Label lblKommentarIntern;
        private TextBox tbKommentarIntern;
        private Label lblKommentarExtern;
        private TextBox tbKommentarExtern;
        private DataGridView dgvPositionen;
        private Button btnWareneingang;
        private cylatroDialogFooter dialogFooter;

        public RetoureBearbeiten(RetoureBearbeitenViewModel viewModel, List<cylatroRmstatus> lStatus, List<cylatroZustand> lZustaende, List<RueckgabeGrund> lGruende)
        {
            this.lStatus = lStatus;
            this.lZustaende = lZustaende;
            this.lGruende = lGruende;
            InitializeComponent();
            var lLager = new cylatroWarenlagerList();
            lLager.FillWithUmlagerungsLager();
            // Display and value members are set before the data source, so binding shows the
            // warehouse name and yields its key.
            cbWarenlager.DisplayMember = nameof(cylatroWarenlager.cName);
            cbWarenlager.ValueMember = nameof(cylatroWarenlager.kWarenLager);
            cbWarenlager.DataSource = lLager.lObject;
            var abbrechen = dialogFooter.getButton(cylatroFooterType.Abbrechen);
            abbrechen.DialogResult = DialogResult.Cancel;
            CancelButton = abbrechen;
            dialogFooter.getButton(cylatroFooterType.Speichern).Click += (sender, e) => Speichern();
            dialogFooter.getButton(cylatroFooterType.SpeichernSchliessen).Click += (sender, e) =>
            {
                if (Speichern())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
            // Reads the field at click time, so after a save the goods in works on the model the
            // controller returned.
            btnWareneingang.Click += (sender, e) => RetoureBearbeitenController.Wareneingang(this.viewModel);
            Anzeigen(viewModel);
        }

        private void Anzeigen(RetoureBearbeitenViewModel viewModel)
        {
            this.viewModel = viewModel;
            SetControlStates();
            // A new return without a warehouse (kWarenlager 0, list not empty) takes the warehouse
            // the box currently shows; otherwise the box is set to the model's warehouse.
            if (viewModel.IstNeu && viewModel.kWarenlager <= 0 && cbWarenlager.Items.Count > 0)
                viewModel.kWarenlager = (int)cbWarenlager.SelectedValue;
            else
                cbWarenlager.SelectedValue = viewModel.kWarenlager;
            tbKommentarIntern.Text = viewModel.cKommentarIntern;
            tbKommentarExtern.Text = viewModel.cKommentarExtern;
            // A fresh BindingSource on each display rebinds the grid to the positions of the model
            // just shown.
            dgvPositionen.DataSource = new BindingSource { DataSource = viewModel.RetourePositionen };
        }

        /// <summary>A new return takes its warehouse, quantities and reasons; a saved one its statuses and conditions.</summary>
        private void SetControlStates()
        {
            Text = viewModel.IstNeu
                ? RetourenResources.RetoureBearbeiten_SetControlStates_Retoure_anlegen
                : string.Format(RetourenResources.RetoureBearbeiten_SetControlStates_Retoure__0__bearbeiten___1__, viewModel.cRetoureNr, viewModel.cAuftragsNr);
            cbWarenlager.Enabled = viewModel.IstNeu;
            btnWareneingang.Visible = !viewModel.IstNeu;
            // Columns are matched by Name. A new return can edit quantity, reason and reason
            // comment, and its status and condition columns are hidden. A saved return can edit
            // status, condition and condition comment, and its delivery-note columns are hidden.
            // ArtNr and Bezeichnung are read-only and visible in both.
            foreach (DataGridViewColumn oSpalte in dgvPositionen.Columns)
            {
                bool bNeu = oSpalte.Name == "Anzahl" || oSpalte.Name == "kRMGrund" || oSpalte.Name == "GrundKommentar";
                bool bGespeichert = oSpalte.Name == "kRMStatus" || oSpalte.Name == "kZustand" || oSpalte.Name == "ZustandKommentar";
                oSpalte.ReadOnly = !(viewModel.IstNeu ? bNeu : bGespeichert);
                oSpalte.Visible = !(viewModel.IstNeu ? bGespeichert : oSpalte.Name == "LieferscheinNr" || oSpalte.Name == "AnzahlLieferschein");
            }
        }

        private bool Speichern()
        {
            // Commits the cell being edited to its bound row; otherwise a value still in the
            // editor would not reach the model.
            dgvPositionen.EndEdit();
            viewModel.cKommentarIntern = tbKommentarIntern.Text;
            viewModel.cKommentarExtern = tbKommentarExtern.Text;
            // The warehouse is read only for a new return, since the box is enabled only then.
            if (viewModel.IstNeu && cbWarenlager.SelectedValue is int kWarenlager)
                viewModel.kWarenlager = kWarenlager;
            RetoureBearbeitenViewModel gespeichert = RetoureBearbeitenController.Commit(viewModel);
            // On failure the form keeps the edited model, and the save-and-close button does not
            // close.
            if (gespeichert == null)
                return false;
            Anzeigen(gespeichert);
            return true;
        }

        private static DataGridViewComboBoxColumn Auswahl(string cName, string cTitel, IEnumerable<KeyValuePair<int, string>> werte)
        {
            // The prepended 0 entry gives an unset key a matching blank item, since a combo cell
            // cannot show a value missing from its list.
            return new DataGridViewComboBoxColumn
            {
                Name = cName,
                DataPropertyName = cName,
                HeaderText = cTitel,
                DataSource = new[] { new KeyValuePair<int, string>(0, string.Empty) }.Concat(werte).ToList(),
                ValueMember = "Key",
                DisplayMember = "Value"
            };
        }

        private static DataGridViewTextBoxColumn Spalte(string cName, string cTitel)
        {
            // DataPropertyName equals Name, which binds the column to the position property of
            // that name.
            return new DataGridViewTextBoxColumn { Name = cName, DataPropertyName = cName, HeaderText = cTitel };
        }

        /// <summary>
        /// AutoGenerateColumns is off, so the grid shows only the columns added here, whose Names
        /// SetControlStates relies on.
        /// </summary>
        private void InitializeComponent()
        {
            lblHinweis = new Label { Dock = DockStyle.Top, Height = 28, Text = RetourenResources.RetoureBearbeiten_InitializeLocalizations_Hier_können_Sie_die_Retoure_und_die_Artikelpositionen_bearbeiten_, Name = nameof(lblHinweis) };
            var kopf = new TableLayoutPanel { Dock = DockStyle.Top, Height = 84, ColumnCount = 4, RowCount = 2 };
            lblWarenlager = new Label { AutoSize = true, Text = RetourenResources.RetoureAbholadresseControl_InitializeLocalizations_Warenlager_, Name = nameof(lblWarenlager) };
            cbWarenlager = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220, Name = nameof(cbWarenlager) };
            btnWareneingang = new Button { AutoSize = true, Text = "Wareneingang", Name = nameof(btnWareneingang) };
            lblKommentarIntern = new Label { AutoSize = true, Text = RetourenResources.RetoureInfoControl_InitializeLocalizations_Kommentar__intern__, Name = nameof(lblKommentarIntern) };
            tbKommentarIntern = new TextBox { Multiline = true, Dock = DockStyle.Fill, Name = nameof(tbKommentarIntern) };
            lblKommentarExtern = new Label { AutoSize = true, Text = RetourenResources.RetoureInfoControl_InitializeLocalizations_Kommentar__extern__, Name = nameof(lblKommentarExtern) };
            tbKommentarExtern = new TextBox { Multiline = true, Dock = DockStyle.Fill, Name = nameof(tbKommentarExtern) };
            kopf.Controls.Add(lblWarenlager, 0, 0);
            kopf.Controls.Add(cbWarenlager, 1, 0);
            kopf.Controls.Add(btnWareneingang, 3, 0);
            kopf.Controls.Add(lblKommentarIntern, 0, 1);
            kopf.Controls.Add(tbKommentarIntern, 1, 1);
            kopf.Controls.Add(lblKommentarExtern, 2, 1);
            kopf.Controls.Add(tbKommentarExtern, 3, 1);
            dgvPositionen = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                Name = nameof(dgvPositionen)
            };
            dgvPositionen.Columns.AddRange(
                Spalte("ArtNr", RetourenResources.RetourePosition_ArtNr_Artikelnummer),
                Spalte("Bezeichnung", RetourenResources.RetourePosition_Bezeichnung_Bezeichnung),
                Spalte("LieferscheinNr", RetourenResources.RetourePosition_LieferscheinNr_Lieferschein_Nr_),
                Spalte("AnzahlLieferschein", RetourenResources.RetourePosition_AnzahlLieferschein_Anzahl_Lieferschein),
                Spalte("Anzahl", RetourenResources.RetourePosition_Anzahl_Anzahl),
                Auswahl("kRMGrund", RetourenResources.RetourePosition_Grund_Rückgabegrund, lGruende.Select(g => new KeyValuePair<int, string>(g.Id.kRmGrund, g.StandardBezeichnung))),
                Spalte("GrundKommentar", RetourenResources.RetourePosition_GrundKommentar_Kommentar__Rückgabegrund_),
                Auswahl("kRMStatus", RetourenResources.RetourePosition_Status_Status, lStatus.Select(s => new KeyValuePair<int, string>(s.kRMStatus, s.StandardBezeichnung))),
                Auswahl("kZustand", RetourenResources.RetourePosition_Zustand_Artikelzustand, lZustaende.Select(z => new KeyValuePair<int, string>(z.kZustand, z.Name))),
                Spalte("ZustandKommentar", RetourenResources.RetourePosition_ZustandKommentar_Kommentar__Artikelzustand_));
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Speichern, RetourenResources.RetoureBearbeiten_InitializeLocalizations_Speichern));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.SpeichernSchliessen, RetourenResources.RetoureBearbeiten_InitializeLocalizations_Speichern_und_Schließen));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Abbrechen, RetourenResources.RetoureBearbeiten_InitializeLocalizations_Abbrechen));
            Controls.Add(dgvPositionen);
            Controls.Add(kopf);
            Controls.Add(lblHinweis);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(980, 560);
            Name = nameof(RetoureBearbeiten);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
