/*
 * Edits the settings of several companies in one dialog: the list on the left comes from the
 * controller, and choosing an entry fills the text boxes, the mail tab and the VAT id grid from
 * that company. Before switching, creating, deleting, testing mail or saving, Uebernehmen copies
 * the boxes back into the company last shown. Edits thus collect in the model objects and are
 * handed to the controller's Speichern only when the dialog closes with OK. Text boxes are found
 * by the name "tb" plus their column, which InitializeComponent gives them from the same Felder
 * and MailFelder arrays.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using lormeDor;
using melveFen.Classes.Einstellungen.Firmen;
using melveFen.Classes.Exceptions;
using melveFen.Classes.Mail;
using melveFen.Forms.Einstellungen.Firma;
using melveFen.Forms.Einstellungen.Firmen.ViewModels;
using melveFen.Forms.Einstellungen.Resources;
using melveFen.Models.Mail;
using prireTec.classes.solsaTec;
using privaNix;

namespace melveFen.Forms.Einstellungen.Firmen
{
    /// <summary>
    /// The companies' list (<see cref="FirmenEinstellungenResources" />: Firmen, Anlegen, Löschen) with the chosen
    /// company's settings (address, contact, tax number, bank, carriers' customer numbers) as columns of tFirma and its
    /// VAT ids per country and mail settings, which the first commit's <see cref="EmailTestForm" /> tests as entered;
    /// Speichern saves through <see cref="FirmenVerwaltungController" />.
    /// </summary>
    public class FirmenverwaltungForm : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>The settings' labels and their columns in tFirma (the bank's column names are chosen).</summary>
        private static readonly (string Label, string Spalte)[] Felder =
        {
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Firmenname, "cName"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Straße, "cStrasse"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Plz, "cPLZ"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Ort, "cOrt"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Land, "cLand"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Tel, "cTel"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Fax, "cFax"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_EMail, "cEMail"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Url, "cWWW"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_SteuerNr, "cSteuerNr"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_PayPalEMail, "cPayPalEMail"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_GlaeubigerId, "cGlaeubigerID"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Kontoinhaber, "cKontoInhaber"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Bank, "cBank"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_KontoNr, "cKontoNr"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Blz, "cBLZ"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Iban, "cIBAN"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Bic, "cBIC"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Intraship_KundenNr, "cIntrashipKdNr"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Ups_KundenNr, "cUPSKdNr"),
        };

        /// <summary>The mail settings' labels and their text columns in tFirmaMailEinstellung.</summary>
        private static readonly (string Label, string Spalte)[] MailFelder =
        {
            (FirmenEinstellungenResources.EMailEinstellungen_Label_Absender_EMail, "cMailAdresse"),
            (FirmenEinstellungenResources.EMailEinstellungen_Label_Bcc, "cBCC"),
            (FirmenEinstellungenResources.EMailEinstellungen_Label_SmtpServer, "cSMTPServer"),
            (FirmenEinstellungenResources.EMailEinstellungen_Label_Benutzername, "cBenutzerName"),
            (FirmenEinstellungenResources.EMailEinstellungen_Label_Passwort, "cPass"),
        };

        private readonly FirmenVerwaltungController _controller;
        /// <summary>
        /// The company whose settings fill the editors, or null when none is selected; Uebernehmen
        /// writes into this object, so it may be replaced only after the boxes were copied back.
        /// </summary>
        private cylatroFirma _firma;

        public FirmenverwaltungForm(FirmenVerwaltungController controller)
        {
            _controller = controller;
            InitializeComponent();
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save });
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
            footer.AssignToForm(this);
            lbFirmen.DisplayMember = nameof(cylatroFirma.cName);
            lbFirmen.DataSource = controller.Firmen;
            lbFirmen.SelectedIndexChanged += (sender, e) => Anzeigen(lbFirmen.SelectedItem as cylatroFirma);
            // The selection handler is attached only after DataSource is set, so this call fills
            // the editors for the initial selection, or empties and disables them when the list is
            // empty.
            Anzeigen(lbFirmen.SelectedItem as cylatroFirma);
            btnAnlegen.Click += (sender, e) =>
            {
                // Pending edits go into the shown company before the controller changes the list;
                // selecting the returned company then goes through Anzeigen and shows it.
                Uebernehmen();
                lbFirmen.SelectedItem = _controller.Anlegen();
            };
            btnLoeschen.Click += (sender, e) =>
            {
                Uebernehmen();
                // Deletes every selected company, since the list allows extended multi-selection,
                // after the shown one's edits were taken over.
                _controller.Loeschen(lbFirmen.SelectedItems.Cast<cylatroFirma>().ToList());
            };
            cbUStIdNrLand.DisplayMember = nameof(cylatroLand.cName);
            cbUStIdNrLand.ValueMember = nameof(cylatroLand.cISO);
            cbUStIdNrLand.DataSource = cylatroLandList.FindAll().ToList();
            btnUStIdNrHinzufuegen.Click += (sender, e) =>
            {
                // Adds only for a shown company, a selected country whose ISO code arrives through
                // ValueMember as a string, and a number that is not blank after trimming; "  123 "
                // is passed as "123".
                if (_firma != null && cbUStIdNrLand.SelectedValue is string cLandISO && tbUStIdNr.Text.Trim().Length > 0)
                {
                    _controller.UstIdNummerHinzufuegen(_firma, cLandISO, tbUStIdNr.Text.Trim(), chkUStIdNrVersandland.Checked);
                    tbUStIdNr.Clear();
                }
            };
            btnUStIdNrLoeschen.Click += (sender, e) =>
            {
                // Uses the grid's current row only; with no current row nothing is deleted.
                if (_firma != null && dgvUStIdNr.CurrentRow?.DataBoundItem is UstIdNummernListViewModel nummer)
                {
                    _controller.UstIdNummerLoeschen(_firma, nummer);
                }
            };
            btnVerbindungTesten.Click += (sender, e) => MailTesten();
            Text = FirmenEinstellungenResources.Form_Title;
        }

        /// <summary>
        /// Sends test mails with the shown company's mail settings as entered, in the first commit's
        /// <see cref="EmailTestForm" />; settings that give no valid sender show their error instead.
        /// </summary>
        private void MailTesten()
        {
            // Takes over the edits first so the test uses the values as entered. The button sits
            // on pnlMail, which Anzeigen disables while no company is shown, so _firma is set
            // here.
            Uebernehmen();
            var mail = _controller.MailEinstellung(_firma);
            MailEinstellungen einstellungen;
            try
            {
                // nSecure counts as on for any value other than 0.
                einstellungen = new MailEinstellungen(mail.cMailAdresse, mail.cBCC, mail.cSMTPServer, mail.nPort, mail.nSecure != 0, mail.cBenutzerName, mail.cPass);
            }
            catch (SettingsException ex)
            {
                // Settings that fail to build stop here with their error shown, and no test dialog
                // opens.
                cylatroErrorHandler.Show(ex);
                return;
            }

            using (var test = new EmailTestForm { Mailer = new Mailer(einstellungen) })
            {
                test.ShowDialog(this);
            }
        }

        /// <summary>Writes the edited settings into the shown company.</summary>
        private void Uebernehmen()
        {
            if (_firma == null)
            {
                return;
            }

            // Each box is looked up by its name, "tb" plus the column; a column is written only
            // when its text differs from the stored value, so unchanged columns are left
            // untouched.
            foreach (var (_, spalte) in Felder)
            {
                var text = pnlFelder.Controls["tb" + spalte].Text;
                if (_firma.get(spalte, true) != text)
                {
                    _firma.set(spalte, text);
                }
            }

            var mail = _controller.MailEinstellung(_firma);
            foreach (var (_, spalte) in MailFelder)
            {
                var text = pnlMail.Controls["tb" + spalte].Text;
                if (mail.get(spalte, true) != text)
                {
                    mail.set(spalte, text);
                }
            }

            // The spinner allows 0 to 65535, so its decimal value always fits an int.
            if (mail.nPort != (int)numPort.Value)
            {
                mail.nPort = (int)numPort.Value;
            }

            // Compares meanings, not values: a stored nSecure of 2 with the box still ticked gives
            // true == true and stays 2; only a change of the tick writes 1 or 0.
            if ((mail.nSecure != 0) != chkVerschluesselung.Checked)
            {
                mail.nSecure = chkVerschluesselung.Checked ? 1 : 0;
            }
        }

        private void Anzeigen(cylatroFirma firma)
        {
            // Copies the boxes into the previous company before _firma points at the new one;
            // swapping these two lines would write the old boxes into the new company.
            Uebernehmen();
            _firma = firma;
            foreach (var (_, spalte) in Felder)
            {
                pnlFelder.Controls["tb" + spalte].Text = firma?.get(spalte, true) ?? string.Empty;
            }

            // With no company every box is emptied, the port set to 0, encryption unticked and all
            // three editor panels disabled.
            var mail = firma != null ? _controller.MailEinstellung(firma) : null;
            foreach (var (_, spalte) in MailFelder)
            {
                pnlMail.Controls["tb" + spalte].Text = mail?.get(spalte, true) ?? string.Empty;
            }

            numPort.Value = mail?.nPort ?? 0;
            chkVerschluesselung.Checked = mail != null && mail.nSecure != 0;
            pnlFelder.Enabled = pnlUStIdNr.Enabled = pnlMail.Enabled = firma != null;
            dgvUStIdNr.DataSource = firma != null ? _controller.UstIdNummern(firma) : null;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only an OK close takes over the edits and saves through the controller; any other
            // close saves nothing here.
            if (DialogResult == DialogResult.OK)
            {
                Uebernehmen();
                _controller.Speichern();
            }

            base.OnFormClosing(e);
        }

        #region Designer

        private cylatroDialogFooter footer;
        private GroupBox gbFirmen;
        private ListBox lbFirmen;
        private FlowLayoutPanel pnlButtons;
        private Button btnAnlegen;
        private Button btnLoeschen;
        private TabControl tabControl;
        private TabPage tpFirmeneinstellungen;
        private TableLayoutPanel pnlFelder;
        private TabPage tpUStIdNr;
        private TabPage tpEMail;
        private TableLayoutPanel pnlMail;
        private NumericUpDown numPort;
        private CheckBox chkVerschluesselung;
        private Button btnVerbindungTesten;
        private Panel pnlUStIdNr;
        private DataGridView dgvUStIdNr;
        private GroupBox gbUStIdNrNeu;
        private ComboBox cbUStIdNrLand;
        private TextBox tbUStIdNr;
        private CheckBox chkUStIdNrVersandland;
        private Button btnUStIdNrHinzufuegen;
        private Button btnUStIdNrLoeschen;

        /// <summary>
        /// Builds the layout in code. Docked controls added later claim their edge first, so the
        /// footer takes the bottom, gbFirmen the left and tabControl the rest; likewise lbFirmen
        /// fills what pnlButtons leaves. The password box hides its text.
        /// </summary>
        private void InitializeComponent()
        {
            footer = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            gbFirmen = new GroupBox { Dock = DockStyle.Left, Width = 230, Text = FirmenEinstellungenResources.ListControl_GroupBox_Firmen };
            lbFirmen = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, IntegralHeight = false, Name = "lbFirmen" };
            btnAnlegen = new Button { AutoSize = true, Text = FirmenEinstellungenResources.ListControl_Button_Anlegen, Name = "btnAnlegen" };
            btnLoeschen = new Button { AutoSize = true, Text = FirmenEinstellungenResources.ListControl_Button_Loeschen, Name = "btnLoeschen" };
            pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            pnlButtons.Controls.Add(btnAnlegen);
            pnlButtons.Controls.Add(btnLoeschen);
            gbFirmen.Controls.Add(lbFirmen);
            gbFirmen.Controls.Add(pnlButtons);
            pnlFelder = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Name = "pnlFelder" };
            pnlFelder.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pnlFelder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            foreach (var (label, spalte) in Felder)
            {
                pnlFelder.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
                pnlFelder.Controls.Add(new TextBox { Name = "tb" + spalte, Dock = DockStyle.Fill });
            }

            tpFirmeneinstellungen = new TabPage(FirmenEinstellungenResources.TabPage_Firmeneinstellungen);
            tpFirmeneinstellungen.Controls.Add(pnlFelder);
            dgvUStIdNr = new DataGridView
            {
                Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, Name = "dgvUStIdNr",
            };
            dgvUStIdNr.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(UstIdNummernListViewModel.Name), HeaderText = FirmenEinstellungenResources.UStIdNr_ListView_Column_Name, ReadOnly = true, Width = 160 });
            dgvUStIdNr.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(UstIdNummernListViewModel.Nummer), HeaderText = FirmenEinstellungenResources.UStIdNr_ListView_Column_UmsatzsteuerIdentnummer, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvUStIdNr.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = nameof(UstIdNummernListViewModel.AuchAlsVersandlandBetrachten), HeaderText = FirmenEinstellungenResources.UStIdNr_ListView_Column_AuchVersandland, Width = 110 });
            cbUStIdNrLand = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160, Name = "cbUStIdNrLand" };
            tbUStIdNr = new TextBox { Width = 160, Name = "tbUStIdNr" };
            chkUStIdNrVersandland = new CheckBox { AutoSize = true, Text = FirmenEinstellungenResources.UStIdNr_CheckBox_Als_Versandland_Betrachten, Name = "chkUStIdNrVersandland" };
            btnUStIdNrHinzufuegen = new Button { AutoSize = true, Text = FirmenEinstellungenResources.UStIdNr_Button_Hinzufuegen, Name = "btnUStIdNrHinzufuegen" };
            btnUStIdNrLoeschen = new Button { AutoSize = true, Text = FirmenEinstellungenResources.UStIdNr_Button_Loeschen, Name = "btnUStIdNrLoeschen" };
            var pnlUStIdNrNeu = new FlowLayoutPanel { Dock = DockStyle.Fill };
            pnlUStIdNrNeu.Controls.Add(new Label { AutoSize = true, Text = FirmenEinstellungenResources.UStIdNr_Label_Versandland, Margin = new Padding(3, 6, 3, 3) });
            pnlUStIdNrNeu.Controls.Add(cbUStIdNrLand);
            pnlUStIdNrNeu.Controls.Add(new Label { AutoSize = true, Text = FirmenEinstellungenResources.UStIdNr_Label_UStIdNr, Margin = new Padding(3, 6, 3, 3) });
            pnlUStIdNrNeu.Controls.Add(tbUStIdNr);
            pnlUStIdNrNeu.Controls.Add(chkUStIdNrVersandland);
            pnlUStIdNrNeu.Controls.Add(btnUStIdNrHinzufuegen);
            pnlUStIdNrNeu.Controls.Add(btnUStIdNrLoeschen);
            gbUStIdNrNeu = new GroupBox { Dock = DockStyle.Bottom, Height = 90, Text = FirmenEinstellungenResources.UStIdNr_GroupBox_AddNew };
            gbUStIdNrNeu.Controls.Add(pnlUStIdNrNeu);
            pnlUStIdNr = new Panel { Dock = DockStyle.Fill };
            pnlUStIdNr.Controls.Add(dgvUStIdNr);
            pnlUStIdNr.Controls.Add(gbUStIdNrNeu);
            tpUStIdNr = new TabPage(FirmenEinstellungenResources.TabPage_UStIdNr);
            tpUStIdNr.Controls.Add(pnlUStIdNr);
            tabControl = new TabControl { Dock = DockStyle.Fill };
            tabControl.TabPages.Add(tpFirmeneinstellungen);
            tabControl.TabPages.Add(tpUStIdNr);
            pnlMail = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Name = "pnlMail" };
            pnlMail.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pnlMail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            foreach (var (label, spalte) in MailFelder)
            {
                pnlMail.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
                pnlMail.Controls.Add(new TextBox { Name = "tb" + spalte, Dock = DockStyle.Fill, UseSystemPasswordChar = spalte == "cPass" });
            }

            numPort = new NumericUpDown { Maximum = 65535, Width = 80, Name = "numPort" };
            chkVerschluesselung = new CheckBox { AutoSize = true, Name = "chkVerschluesselung" };
            pnlMail.Controls.Add(new Label { Text = FirmenEinstellungenResources.EMailEinstellungen_Label_PortNr, AutoSize = true, Anchor = AnchorStyles.Left });
            pnlMail.Controls.Add(numPort);
            pnlMail.Controls.Add(new Label { Text = FirmenEinstellungenResources.EMailEinstellungen_Label_Verschluesselung, AutoSize = true, Anchor = AnchorStyles.Left });
            pnlMail.Controls.Add(chkVerschluesselung);
            btnVerbindungTesten = new Button { AutoSize = true, Text = FirmenEinstellungenResources.EMailEinstellungen_Button_Verbindung_Testen, Name = "btnVerbindungTesten" };
            pnlMail.Controls.Add(btnVerbindungTesten);
            pnlMail.SetColumnSpan(btnVerbindungTesten, 2);
            tpEMail = new TabPage(FirmenEinstellungenResources.TabPage_EMailEinstellungen);
            tpEMail.Controls.Add(pnlMail);
            tabControl.TabPages.Add(tpEMail);
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(760, 600);
            MinimumSize = new Size(640, 480);
            Controls.Add(tabControl);
            Controls.Add(gbFirmen);
            Controls.Add(footer);
            Name = "FirmenverwaltungForm";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion
    }
}
