/*
 * Runs a dialog for tax keys: a list bound to the manager's Steuerschluessel and two groups for
 * the selected key's number, name and accounts. ZeigeAuswahl copies the selected key into the
 * fields under the _zeigeAuswahl guard. Each field's change event converts the text and writes it
 * to the selected view model through Bearbeite. Adding and deleting go to the manager. Closing
 * with OK calls Speichern, and the form does not cancel the close afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Steuerverwaltung.Resources;
using melveFen.Forms.Steuerverwaltung.ViewModels;
using privaNix;

namespace melveFen.Forms.Steuerverwaltung.Views
{
    /// <summary>
    /// The tax keys' list with the number, name and accounts of the chosen one; Speichern saves through
    /// <see cref="Steuerschluesselverwaltung" />.
    /// </summary>
    public class SteuerschluesselverwaltungForm : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        /// <summary>
        /// Owns the key list and its persistence; the form keeps only view state.
        /// </summary>
        private readonly Steuerschluesselverwaltung _verwaltung;
        /// <summary>
        /// Typed access to lvSteuerschluessel, bound to the manager's list, that returns the
        /// selected row as a view model.
        /// </summary>
        private readonly TypedDataListView<SteuerschluesselverwaltungViewModel> _liste;
        /// <summary>
        /// True only while ZeigeAuswahl writes the fields; Bearbeite ignores the events it raises.
        /// </summary>
        private bool _zeigeAuswahl;

        public SteuerschluesselverwaltungForm(Steuerschluesselverwaltung verwaltung)
        {
            _verwaltung = verwaltung;
            InitializeComponent();
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save });
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
            footer.AssignToForm(this);
            _liste = new TypedDataListView<SteuerschluesselverwaltungViewModel>(lvSteuerschluessel) { DataSource = verwaltung.Steuerschluessel };
            lvSteuerschluessel.SelectionChanged += (sender, e) => ZeigeAuswahl();
            // Selects the key that Hinzufuegen returns, so its fields can be filled at once.
            btnHinzufuegen.Click += (sender, e) => _liste.SelectedItem = _verwaltung.Hinzufuegen();
            btnLoeschen.Click += (sender, e) =>
            {
                if (_liste.SelectedItem != null)
                {
                    // Without a selection the click does nothing; ZeigeAuswahl also disables the
                    // button then.
                    _verwaltung.Loeschen(_liste.SelectedItem);
                }
            };
            // Text that does not parse as an int stores null: "12" gives 12, while "12a", "" or
            // "2147483648" (beyond the int range) give null. The box keeps the typed text until
            // the key is selected again.
            tbNummer.TextChanged += (sender, e) => Bearbeite(steuerschluessel =>
                steuerschluessel.Nummer = int.TryParse(tbNummer.Text, out var nummer) ? nummer : (int?)null);
            tbName.TextChanged += (sender, e) => Bearbeite(steuerschluessel => steuerschluessel.Name = tbName.Text);
            // The booking account is stored as typed, an empty string included, unlike the
            // discount account below.
            tbBuchungskonto.TextChanged += (sender, e) => Bearbeite(steuerschluessel => steuerschluessel.Buchungskonto = tbBuchungskonto.Text);
            // An empty discount account is stored as null, and ZeigeAuswahl shows null as empty,
            // so a shown and re-saved empty field stays null.
            tbSkontobuchungskonto.TextChanged += (sender, e) => Bearbeite(steuerschluessel =>
                steuerschluessel.Skontobuchungskonto = tbSkontobuchungskonto.Text.Length == 0 ? null : tbSkontobuchungskonto.Text);
            // CheckedChanged also fires when the code sets Checked, so the guard in Bearbeite is
            // what keeps ZeigeAuswahl from writing this back.
            chkAutomatikkonto.CheckedChanged += (sender, e) => Bearbeite(steuerschluessel => steuerschluessel.Automatikkonto = chkAutomatikkonto.Checked);
            InitializeLocalizations();
            ZeigeAuswahl();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // Any result of Speichern is ignored; the dialog closes after an OK either way.
                _verwaltung.Speichern();
            }

            base.OnFormClosing(e);
        }

        private void ZeigeAuswahl()
        {
            var steuerschluessel = _liste.SelectedItem;
            _zeigeAuswahl = true;
            // A null number is shown as an empty box.
            tbNummer.Text = steuerschluessel?.Nummer?.ToString() ?? string.Empty;
            tbName.Text = steuerschluessel?.Name ?? string.Empty;
            tbBuchungskonto.Text = steuerschluessel?.Buchungskonto ?? string.Empty;
            tbSkontobuchungskonto.Text = steuerschluessel?.Skontobuchungskonto ?? string.Empty;
            chkAutomatikkonto.Checked = steuerschluessel?.Automatikkonto ?? false;
            // Disabling the group boxes also disables every field inside them.
            grpSchluessel.Enabled = grpKonten.Enabled = btnLoeschen.Enabled = steuerschluessel != null;
            _zeigeAuswahl = false;
        }

        private void Bearbeite(Action<SteuerschluesselverwaltungViewModel> aenderung)
        {
            // Drops the change while the fields are being filled or when no key is selected.
            if (!_zeigeAuswahl && _liste.SelectedItem != null)
            {
                aenderung(_liste.SelectedItem);
            }
        }

        #region ILocalizable Members

        public void InitializeLocalizations()
        {
            // The window title and the header use the same resource.
            Text = SteuerverwaltungResources.SteuerschluesselverwaltungForm_Header_HeaderTitle;
            header.Text = SteuerverwaltungResources.SteuerschluesselverwaltungForm_Header_HeaderTitle;
            header.Description = SteuerverwaltungResources.SteuerschluesselverwaltungForm_Header_Description;
            header.HelpText = SteuerverwaltungResources.SteuerschluesselverwaltungForm_Header_HotLinkTitle;
            footer.getButton(cylatroFooterType.Save).Text = SteuerverwaltungResources.SteuerschluesselverwaltungForm_Button_Footer_Speichern;
            footer.getButton(cylatroFooterType.Cancel).Text = SteuerverwaltungResources.SteuerschluesselverwaltungForm_Button_Footer_Abbrechen;
            btnHinzufuegen.Text = SteuerverwaltungResources.SteuerschluesselverwaltungListControl_Button_Hinzufuegen;
            btnLoeschen.Text = SteuerverwaltungResources.SteuerschluesselverwaltungListControl_Button_Loeschen;
            lvSteuerschluessel.EmptyListMessage = SteuerverwaltungResources.SteuerschluesselverwaltungListControl_ListView_Keine_Eintraege;
            grpSchluessel.Text = SteuerverwaltungResources.SteuerschluesselverwaltungDetailsControl_GroupBox_Schluessel;
            grpKonten.Text = SteuerverwaltungResources.SteuerschluesselverwaltungDetailsControl_GroupBox_Konten;
            lblNummer.Text = SteuerverwaltungResources.SteuerschluesselverwaltungDetailsControl_Label_Nummer;
            lblName.Text = SteuerverwaltungResources.SteuerschluesselverwaltungDetailsControl_Label_Name;
            lblBuchungskonto.Text = SteuerverwaltungResources.SteuerschluesselverwaltungDetailsControl_Label_Buchungskonto;
            lblSkontobuchungskonto.Text = SteuerverwaltungResources.SteuerschluesselverwaltungDetailsControl_Label_Skontobuchungskonto;
            lblAutomatikkonto.Text = SteuerverwaltungResources.SteuerschluesselverwaltungDetailsControl_Label_Automatikkonto;
            chkAutomatikkonto.Text = SteuerverwaltungResources.SteuerschluesselverwaltungDetailsControl_CheckBox_Automatikkonto;
        }

        #endregion

        #region Designer

        private cylatroDialogHeader header;
        private cylatroDialogFooter footer;
        private DataListView lvSteuerschluessel;
        private FlowLayoutPanel pnlButtons;
        internal Button btnHinzufuegen;
        internal Button btnLoeschen;
        private Panel pnlDetails;
        private GroupBox grpSchluessel;
        private GroupBox grpKonten;
        private Label lblNummer;
        internal TextBox tbNummer;
        private Label lblName;
        internal TextBox tbName;
        private Label lblBuchungskonto;
        internal TextBox tbBuchungskonto;
        private Label lblSkontobuchungskonto;
        internal TextBox tbSkontobuchungskonto;
        private Label lblAutomatikkonto;
        internal CheckBox chkAutomatikkonto;

        /// <summary>
        /// Lays out label–field pairs in a two-column grid: control i goes to column i % 2 and row
        /// i / 2. With six controls, index 5 (chkAutomatikkonto) lands in column 1, row 2, and
        /// RowCount is 6 / 2 = 3.
        /// </summary>
        private static TableLayoutPanel Felder(params Control[] zeilen)
        {
            var felder = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = zeilen.Length / 2 };
            felder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            felder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            for (var i = 0; i < zeilen.Length; i++)
            {
                felder.Controls.Add(zeilen[i], i % 2, i / 2);
            }

            return felder;
        }

        /// <summary>
        /// Docked controls are laid out from the last added to the first. The list, added first,
        /// fills the space left by the footer, header, details and buttons; inside pnlDetails,
        /// grpSchluessel docks left before grpKonten fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            header = new cylatroDialogHeader { Dock = DockStyle.Top, Height = 50 };
            footer = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            lvSteuerschluessel = new DataListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Name = "lvSteuerschluessel" };
            btnHinzufuegen = new Button { AutoSize = true, Name = "btnHinzufuegen" };
            btnLoeschen = new Button { AutoSize = true, Name = "btnLoeschen" };
            pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.TopDown, Width = 130 };
            pnlButtons.Controls.Add(btnHinzufuegen);
            pnlButtons.Controls.Add(btnLoeschen);
            lblNummer = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            tbNummer = new TextBox { Dock = DockStyle.Fill, Name = "tbNummer" };
            lblName = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            tbName = new TextBox { Dock = DockStyle.Fill, Name = "tbName" };
            lblBuchungskonto = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            tbBuchungskonto = new TextBox { Dock = DockStyle.Fill, Name = "tbBuchungskonto" };
            lblSkontobuchungskonto = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            tbSkontobuchungskonto = new TextBox { Dock = DockStyle.Fill, Name = "tbSkontobuchungskonto" };
            lblAutomatikkonto = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            chkAutomatikkonto = new CheckBox { AutoSize = true, Name = "chkAutomatikkonto" };
            grpSchluessel = new GroupBox { Dock = DockStyle.Left, Width = 330 };
            grpSchluessel.Controls.Add(Felder(lblNummer, tbNummer, lblName, tbName));
            grpKonten = new GroupBox { Dock = DockStyle.Fill };
            grpKonten.Controls.Add(Felder(lblBuchungskonto, tbBuchungskonto, lblSkontobuchungskonto, tbSkontobuchungskonto, lblAutomatikkonto, chkAutomatikkonto));
            pnlDetails = new Panel { Dock = DockStyle.Bottom, Height = 110, Padding = new Padding(6) };
            pnlDetails.Controls.Add(grpKonten);
            pnlDetails.Controls.Add(grpSchluessel);
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(760, 460);
            MinimumSize = new Size(680, 420);
            Controls.Add(lvSteuerschluessel);
            Controls.Add(pnlButtons);
            Controls.Add(pnlDetails);
            Controls.Add(header);
            Controls.Add(footer);
            Name = "SteuerschluesselverwaltungForm";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion
    }
}
