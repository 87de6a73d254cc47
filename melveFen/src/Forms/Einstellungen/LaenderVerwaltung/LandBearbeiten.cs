/*
 * Edits one cylatroLand in a modal form. The constructor copies the country's values into the
 * fields and keeps the other countries for the duplicate checks, and checkISO marks taken codes in
 * red as the user types. When the form closes with OK, OnFormClosing runs checkEingaben. That
 * either cancels the close, so the input stays, or writes the trimmed values into the same object
 * and saves it with saveInDB. A country counts as new while its ISO code is empty, and an existing
 * one cannot change its codes here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using melveFen.Forms.Einstellungen.LaenderVerwaltung.Resources;
using prireTec.classes.solsaTec;
using privaNix;

namespace melveFen.Forms.Einstellungen.LaenderVerwaltung
{
    /// <summary>
    /// A new country or one of <see cref="LaenderVerwalten" /> edited: its names, ISO codes (a saved country keeps them,
    /// the other tables refer to its ISO code), continent and EU membership; saved only with its name and continent, an
    /// ISO code of two and an ISO 3 code of three characters that no other country has.
    /// </summary>
    public class LandBearbeiten : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// The caller's object is changed in place, and only on a successful save.
        /// </summary>
        private readonly cylatroLand _land;
        private readonly List<cylatroLand> _andere;

        public LandBearbeiten(cylatroLand land, IEnumerable<cylatroLand> alle)
        {
            _land = land;
            // The edited country itself is left out, so its own codes never count as taken.
            _andere = alle.Where(anderes => anderes != land).ToList();
            InitializeComponent();
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save });
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
            footer.AssignToForm(this);
            InitializeLocalizations();
            tbName.Text = land.cName;
            tbNameEng.Text = land.cNameEng;
            tbNameFra.Text = land.cNameFra;
            tbISO.Text = land.cISO;
            tbISO3.Text = land.cISO3;
            // The continent choices are the distinct non-empty continents of the other countries,
            // sorted. The combo box allows typing, so a continent not in the list can still be
            // entered.
            cbKontinent.Items.AddRange(_andere.Select(anderes => anderes.cKontinent).Where(kontinent => kontinent.Length > 0).Distinct().OrderBy(kontinent => kontinent).ToArray<object>());
            cbKontinent.Text = land.cKontinent;
            chkEU.Checked = land.nEU == 1;
            // The codes can be edited only for a new country.
            tbISO.ReadOnly = tbISO3.ReadOnly = !IstNeu;
            // These handlers are attached after the fields are filled, so loading the codes does
            // not run a check. From here on, every keystroke does.
            tbISO.TextChanged += (sender, e) => checkISO();
            tbISO3.TextChanged += (sender, e) => checkISO();
            lblISO.Click += lblISO_Click;
            lblISO3.Click += lblISO3_Click;
        }

        /// <summary>
        /// cISO is written only on a successful save, so a new country stays new for the whole life
        /// of the dialog.
        /// </summary>
        private bool IstNeu => string.IsNullOrEmpty(_land.cISO);

        private void InitializeLocalizations()
        {
            Text = IstNeu
                ? LaenderVerwaltungResources.LandBearbeiten_InitializeLocalizations_Neues_Land_anlegen
                : string.Format(CultureInfo.CurrentCulture, LaenderVerwaltungResources.LandBearbeiten_LandBearbeiten__0____1___bearbeiten, _land.cName, _land.cISO);
            lblBeschreibung.Text = IstNeu
                ? LaenderVerwaltungResources.LandBearbeiten_InitializeLocalizations_Hier_können_Sie_ein_neues_Land_anlegen_
                : LaenderVerwaltungResources.LandBearbeiten_LandBearbeiten_Hier_können_Sie_ein_einzelnes_Land_bearbeiten_;
            lblName.Text = LaenderVerwaltungResources.LandBearbeiten_InitializeLocalizations_Name_;
            lblNameEng.Text = LaenderVerwaltungResources.LandBearbeiten_InitializeLocalizations_Name__Englisch__;
            lblNameFra.Text = LaenderVerwaltungResources.LandBearbeiten_InitializeLocalizations_Name__Französisch__;
            lblISO.Text = LaenderVerwaltungResources.LandBearbeiten_InitializeLocalizations_ISO_;
            lblISO3.Text = LaenderVerwaltungResources.LaenderVerwalten_LaenderVerwalten_ISO_3;
            lblKontinent.Text = LaenderVerwaltungResources.LandBearbeiten_InitializeLocalizations_Kontinent_;
            chkEU.Text = LaenderVerwaltungResources.LandBearbeiten_InitializeLocalizations_Europäische_Union;
        }

        /// <summary>
        /// The typed code is trimmed and compared ordinally, ignoring case. For example " at" finds
        /// a country stored as "AT". The stored codes are not trimmed.
        /// </summary>
        private cylatroLand MitIso(string iso) => _andere.FirstOrDefault(anderes => string.Equals(anderes.cISO, iso.Trim(), StringComparison.OrdinalIgnoreCase));

        private cylatroLand MitIso3(string iso3) => _andere.FirstOrDefault(anderes => string.Equals(anderes.cISO3, iso3.Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>Marks a code that another country has in red; false when one is taken.</summary>
        private bool checkISO()
        {
            // An empty code counts as free; the length rule is left to checkEingaben. For example,
            // "DE" while another country has "de" makes isoFrei false and turns the label red.
            var isoFrei = tbISO.Text.Trim().Length == 0 || MitIso(tbISO.Text) == null;
            var iso3Frei = tbISO3.Text.Trim().Length == 0 || MitIso3(tbISO3.Text) == null;
            lblISO.Text = isoFrei ? LaenderVerwaltungResources.LandBearbeiten_checkISO_ISO_ : LaenderVerwaltungResources.LandBearbeiten_checkISO_ISO__bereits_vergeben__;
            lblISO.ForeColor = isoFrei ? SystemColors.ControlText : Color.Red;
            lblISO3.Text = iso3Frei ? LaenderVerwaltungResources.LandBearbeiten_checkISO_ISO_3_ : LaenderVerwaltungResources.LandBearbeiten_checkISO_ISO_3__bereits_vergeben__;
            lblISO3.ForeColor = iso3Frei ? SystemColors.ControlText : Color.Red;
            // The hint points to the red labels, whose click handlers name the country that holds
            // the code.
            if (!isoFrei || !iso3Frei)
            {
                showHinweis();
            }

            return isoFrei && iso3Frei;
        }

        private void showHinweis()
        {
            lblHinweis.Text = LaenderVerwaltungResources.LandBearbeiten_showHinweis_Hinweis + ": " + LaenderVerwaltungResources.LandBearbeiten_showHinweis_Für_weitere_Informationen_auf_die_roten_Felder_klicken_;
            lblHinweis.Visible = true;
        }

        /// <summary>
        /// This only reports when the code is taken; a click on a free code does nothing.
        /// </summary>
        private void lblISO_Click(object sender, EventArgs e)
        {
            var anderes = MitIso(tbISO.Text);
            if (anderes != null)
            {
                Meldung(string.Format(CultureInfo.CurrentCulture, LaenderVerwaltungResources.LandBearbeiten_lblISO_Click_Die_ISO___0___wurde_bereits_für_das_Land___1___vergeben, tbISO.Text.Trim(), anderes.cName));
            }
        }

        private void lblISO3_Click(object sender, EventArgs e)
        {
            var anderes = MitIso3(tbISO3.Text);
            if (anderes != null)
            {
                Meldung(string.Format(CultureInfo.CurrentCulture, LaenderVerwaltungResources.LandBearbeiten_lblISO3_Click_Die_ISO_3___0___wurde_bereits_für_das_Land___1___vergeben, tbISO3.Text.Trim(), anderes.cName));
            }
        }

        /// <summary>The fields marked * filled, the codes two and three characters long and free.</summary>
        private bool checkEingaben()
        {
            // The checks run in order: required fields, then code lengths, then uniqueness. The
            // first failure shows its one message and stops. For example, the ISO code "D" passes
            // the first check and fails on length.
            if (tbName.Text.Trim().Length == 0 || cbKontinent.Text.Trim().Length == 0)
            {
                Meldung(LaenderVerwaltungResources.LandBearbeiten_checkEingaben_Es_müssen_alle_Felder_ausgefüllt_werden_);
                return false;
            }

            if (tbISO.Text.Trim().Length != 2 || tbISO3.Text.Trim().Length != 3)
            {
                Meldung(LaenderVerwaltungResources.LandBearbeiten_checkEingaben_Die_ISO_Nummer_muss_genau_zwei_Zeichen__die_ISO_3_Nummer_drei_Zeichen_enthalten_);
                return false;
            }

            // checkISO also refreshes the red labels and shows the hint for whichever code is
            // taken.
            return checkISO();
        }

        /// <summary>
        /// Only a close with DialogResult.OK is validated and saved; any other result closes
        /// without touching the country.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if (!checkEingaben())
                {
                    // Cancelling the close keeps the dialog open with the user's input.
                    e.Cancel = true;
                }
                else
                {
                    _land.cName = tbName.Text.Trim();
                    _land.cNameEng = tbNameEng.Text.Trim();
                    _land.cNameFra = tbNameFra.Text.Trim();
                    // Codes are stored upper-case, so "de" is saved as "DE", the form that the
                    // uniqueness and display code meet.
                    _land.cISO = tbISO.Text.Trim().ToUpperInvariant();
                    _land.cISO3 = tbISO3.Text.Trim().ToUpperInvariant();
                    _land.cKontinent = cbKontinent.Text.Trim();
                    // The flag is stored as 1 or 0, matching the check nEU == 1 in the list.
                    _land.nEU = chkEU.Checked ? 1 : 0;
                    _land.saveInDB();
                }
            }

            // The base method is called in both branches, so the FormClosing event is still
            // raised.
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Each validation message goes out as a warning through the message service taken from the
        /// DI container.
        /// </summary>
        private static void Meldung(string text)
        {
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(text, null, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
        }

        #region Designer

        private cylatroDialogFooter footer;
        private Label lblBeschreibung;
        private TableLayoutPanel pnlFelder;
        private Label lblName;
        private TextBox tbName;
        private Label lblNameEng;
        private TextBox tbNameEng;
        private Label lblNameFra;
        private TextBox tbNameFra;
        private Label lblISO;
        private TextBox tbISO;
        private Label lblISO3;
        private TextBox tbISO3;
        private Label lblKontinent;
        private ComboBox cbKontinent;
        private CheckBox chkEU;
        private Label lblHinweis;

        /// <summary>
        /// Each entry of zeilen is a grid row, and its two cells are the columns; a null cell stays
        /// empty. MaxLength caps the codes at two and three typed characters, so checkEingaben's
        /// length check only catches codes that are too short.
        /// </summary>
        private void InitializeComponent()
        {
            footer = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            lblBeschreibung = new Label { Dock = DockStyle.Top, Height = 32, Padding = new Padding(6) };
            lblName = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            tbName = new TextBox { Dock = DockStyle.Fill, Name = "tbName" };
            lblNameEng = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            tbNameEng = new TextBox { Dock = DockStyle.Fill, Name = "tbNameEng" };
            lblNameFra = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            tbNameFra = new TextBox { Dock = DockStyle.Fill, Name = "tbNameFra" };
            lblISO = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Name = "lblISO", Cursor = Cursors.Hand };
            tbISO = new TextBox { Dock = DockStyle.Fill, MaxLength = 2, Name = "tbISO" };
            lblISO3 = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Name = "lblISO3", Cursor = Cursors.Hand };
            tbISO3 = new TextBox { Dock = DockStyle.Fill, MaxLength = 3, Name = "tbISO3" };
            lblKontinent = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            cbKontinent = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown, Name = "cbKontinent" };
            chkEU = new CheckBox { AutoSize = true, Name = "chkEU" };
            lblHinweis = new Label { AutoSize = true, ForeColor = Color.Red, Visible = false, Name = "lblHinweis" };
            pnlFelder = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 8, Padding = new Padding(6) };
            pnlFelder.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pnlFelder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            var zeilen = new[] { new Control[] { lblName, tbName }, new Control[] { lblNameEng, tbNameEng }, new Control[] { lblNameFra, tbNameFra },
                new Control[] { lblISO, tbISO }, new Control[] { lblISO3, tbISO3 }, new Control[] { lblKontinent, cbKontinent }, new Control[] { null, chkEU }, new Control[] { null, lblHinweis } };
            for (var zeile = 0; zeile < zeilen.Length; zeile++)
            {
                for (var spalte = 0; spalte < 2; spalte++)
                {
                    if (zeilen[zeile][spalte] != null)
                    {
                        pnlFelder.Controls.Add(zeilen[zeile][spalte], spalte, zeile);
                    }
                }
            }
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(460, 330);
            Controls.Add(pnlFelder);
            Controls.Add(lblBeschreibung);
            Controls.Add(footer);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "LandBearbeiten";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion
    }
}
