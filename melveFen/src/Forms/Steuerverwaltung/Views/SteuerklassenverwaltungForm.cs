/*
 * Runs a dialog for tax classes: a list bound to the manager's Steuerklassen and a detail panel
 * for the selected class's name, type and standard mark. When the selection changes, ZeigeAuswahl
 * fills the panel. It sets _zeigeAuswahl so the control events it triggers do not reach Bearbeite
 * and write the shown values back. User edits pass through Bearbeite to the selected view model,
 * while creating, deleting, type changes and the standard mark are left to the manager. Closing
 * with OK calls Speichern and cancels the close when it returns false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;
using melveFen.Forms.Steuerverwaltung.Resources;
using melveFen.Forms.Steuerverwaltung.ViewModels;
using privaNix;

namespace melveFen.Forms.Steuerverwaltung.Views
{
    /// <summary>
    /// The tax classes' list with the name, type and standard mark of the chosen one; Speichern saves through
    /// <see cref="Steuerklassenverwaltung" /> and keeps the dialog open when it refuses.
    /// </summary>
    public class SteuerklassenverwaltungForm : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        /// <summary>
        /// Owns the class list and the rules for changing it; the form keeps only view state.
        /// </summary>
        private readonly Steuerklassenverwaltung _verwaltung;
        /// <summary>
        /// Typed access to lvSteuerklassen, bound to the manager's list, that returns the selected
        /// row as a view model.
        /// </summary>
        private readonly TypedDataListView<SteuerklassenverwaltungViewModel> _liste;
        /// <summary>
        /// True only while ZeigeAuswahl writes the controls, so the events this raises are not
        /// taken as user edits.
        /// </summary>
        private bool _zeigeAuswahl;

        public SteuerklassenverwaltungForm(Steuerklassenverwaltung verwaltung)
        {
            _verwaltung = verwaltung;
            // Must run first, because the handler wiring below uses the control fields that it
            // assigns.
            InitializeComponent();
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save });
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
            footer.AssignToForm(this);
            // Offers every TaxType value; ZeigeAuswahl selects TaxType.None when no class is
            // chosen.
            cbTyp.DataSource = Enum.GetValues(typeof(TaxType));
            _liste = new TypedDataListView<SteuerklassenverwaltungViewModel>(lvSteuerklassen) { DataSource = verwaltung.Steuerklassen };
            lvSteuerklassen.SelectionChanged += (sender, e) => ZeigeAuswahl();
            // Selects the class that Anlegen returns, so it can be edited at once.
            btnAnlegen.Click += (sender, e) => _liste.SelectedItem = _verwaltung.Anlegen();
            btnLoeschen.Click += (sender, e) =>
            {
                if (_liste.SelectedItem != null)
                {
                    _verwaltung.Loeschen(_liste.SelectedItem);
                }
            };
            tbName.TextChanged += (sender, e) => Bearbeite(steuerklasse => steuerklasse.Name = tbName.Text);
            cbTyp.SelectionChangeCommitted += (sender, e) => Bearbeite(steuerklasse =>
            {
                // When TypSetzen refuses, the combo goes back to the class's current type so the
                // display matches the data; setting SelectedItem in code does not raise
                // SelectionChangeCommitted, so this reset does not loop.
                if (!_verwaltung.TypSetzen(steuerklasse, (TaxType)cbTyp.SelectedItem))
                {
                    cbTyp.SelectedItem = steuerklasse.Typ;
                }
            });
            chkStandard.Click += (sender, e) => Bearbeite(steuerklasse =>
            {
                // When Click fires the box has already toggled, so Checked is the new state.
                if (chkStandard.Checked)
                {
                    _verwaltung.AlsStandardSetzen(steuerklasse);
                }
                else
                {
                    // The mark cannot be cleared from this box; unchecking it checks it again
                    // without telling the manager.
                    chkStandard.Checked = true;
                }
            });
            InitializeLocalizations();
            // Fills the panel for the initial selection and sets the enabled states, which stay
            // off when nothing is selected.
            ZeigeAuswahl();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Speichern runs only for OK because of the short-circuit; on false the close is
            // cancelled and the dialog stays open with its edits, while Cancel closes without
            // saving.
            if (DialogResult == DialogResult.OK && !_verwaltung.Speichern())
            {
                e.Cancel = true;
            }

            base.OnFormClosing(e);
        }

        private void ZeigeAuswahl()
        {
            var steuerklasse = _liste.SelectedItem;
            _zeigeAuswahl = true;
            // With no selection the panel shows an empty name, TaxType.None and no mark.
            tbName.Text = steuerklasse?.Name ?? string.Empty;
            cbTyp.SelectedItem = steuerklasse?.Typ ?? TaxType.None;
            chkStandard.Checked = steuerklasse?.Standard ?? false;
            // A single chained assignment enables or disables all detail controls and Delete
            // together.
            tbName.Enabled = cbTyp.Enabled = chkStandard.Enabled = btnLoeschen.Enabled = steuerklasse != null;
            _zeigeAuswahl = false;
        }

        private void Bearbeite(Action<SteuerklassenverwaltungViewModel> aenderung)
        {
            // Drops the change while the panel is being filled or when no class is selected.
            if (!_zeigeAuswahl && _liste.SelectedItem != null)
            {
                aenderung(_liste.SelectedItem);
            }
        }

        #region ILocalizable Members

        public void InitializeLocalizations()
        {
            // The window title and the header use the same resource.
            Text = SteuerverwaltungResources.SteuerklassenverwaltungForm_Header_HeadertTitle;
            header.Text = SteuerverwaltungResources.SteuerklassenverwaltungForm_Header_HeadertTitle;
            header.Description = SteuerverwaltungResources.SteuerklassenverwaltungForm_Header_Description;
            header.HelpText = SteuerverwaltungResources.SteuerklassenverwaltungForm_Header_HotLinkTitle;
            footer.getButton(cylatroFooterType.Save).Text = SteuerverwaltungResources.SteuerklassenverwaltungForm_Button_Footer_Speichern;
            footer.getButton(cylatroFooterType.Cancel).Text = SteuerverwaltungResources.SteuerklassenverwaltungForm_Button_Footer_Abbrechen;
            btnAnlegen.Text = SteuerverwaltungResources.SteuerklassenverwaltungControl_Button_Anlegen;
            btnLoeschen.Text = SteuerverwaltungResources.SteuerklassenverwaltungControl_Button_Loeschen;
            lvSteuerklassen.EmptyListMessage = SteuerverwaltungResources.SteuerklassenverwaltungControl_ListView_Keine_Eintraege;
            lblName.Text = SteuerverwaltungResources.ListViewColumn_Name;
            lblTyp.Text = SteuerverwaltungResources.ListViewColumn_Typ;
            chkStandard.Text = SteuerverwaltungResources.ListViewColumn_Standard;
        }

        #endregion

        #region Designer

        private cylatroDialogHeader header;
        private cylatroDialogFooter footer;
        private DataListView lvSteuerklassen;
        private FlowLayoutPanel pnlButtons;
        internal Button btnAnlegen;
        internal Button btnLoeschen;
        private TableLayoutPanel pnlDetails;
        private Label lblName;
        internal TextBox tbName;
        private Label lblTyp;
        internal ComboBox cbTyp;
        internal CheckBox chkStandard;

        /// <summary>
        /// Docked controls are laid out from the last added to the first. The footer and header
        /// take the edges, then the details and buttons, and the list, added first, fills what is
        /// left.
        /// </summary>
        private void InitializeComponent()
        {
            header = new cylatroDialogHeader { Dock = DockStyle.Top, Height = 50 };
            footer = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            lvSteuerklassen = new DataListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Name = "lvSteuerklassen" };
            btnAnlegen = new Button { AutoSize = true, Name = "btnAnlegen" };
            btnLoeschen = new Button { AutoSize = true, Name = "btnLoeschen" };
            pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.TopDown, Width = 130 };
            pnlButtons.Controls.Add(btnAnlegen);
            pnlButtons.Controls.Add(btnLoeschen);
            lblName = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            tbName = new TextBox { Dock = DockStyle.Fill, Name = "tbName" };
            lblTyp = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            cbTyp = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbTyp" };
            chkStandard = new CheckBox { AutoSize = true, Name = "chkStandard" };
            pnlDetails = new TableLayoutPanel { Dock = DockStyle.Bottom, Height = 90, ColumnCount = 2, RowCount = 3, Padding = new Padding(6) };
            pnlDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            pnlDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            pnlDetails.Controls.Add(lblName, 0, 0);
            pnlDetails.Controls.Add(tbName, 1, 0);
            pnlDetails.Controls.Add(lblTyp, 0, 1);
            pnlDetails.Controls.Add(cbTyp, 1, 1);
            pnlDetails.Controls.Add(chkStandard, 1, 2);
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(640, 420);
            MinimumSize = new Size(560, 380);
            Controls.Add(lvSteuerklassen);
            Controls.Add(pnlButtons);
            Controls.Add(pnlDetails);
            Controls.Add(header);
            Controls.Add(footer);
            Name = "SteuerklassenverwaltungForm";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion
    }
}
