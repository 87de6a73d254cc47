/*
 * Dialog that shows the articles passed in and collects the printout options, then previews an
 * ArtikelkontoAusdruck. OnLoad fills the booking types, all checked. OK runs Drucken, which calls
 * ErstelleAusdruck to check the period, copy every choice into a new printout and run Laden before
 * the preview opens. Cancel only sets the DialogResult.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.ArtikelVerwaltung.Artikelkonto
{
    /// <summary>
    /// Druckt die Artikelkonten der übergebenen Lagerartikel: wählt Artikeldaten, Buchungsarten, Zeitraum, Sortierung und
    /// Format und zeigt den <see cref="ArtikelkontoAusdruck"/> in der Druckvorschau. Geschrieben nach seinen Texten
    /// (<see cref="Artikelkonto"/>, ArtikelkontoDrucken_*).
    /// </summary>
    public class ArtikelkontoDrucken : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// The same list is shown in lvArtikel and handed to every printout this dialog creates.
        /// </summary>
        private readonly jallaZaList oArtikelList;

        private cylatroDialogHeader dialogHeader;
        private ListView lvArtikel;
        private CheckBox chkNummerName;
        private CheckBox chkEAN;
        private CheckBox chkUPC;
        private CheckBox chkASIN;
        private CheckedListBox clbBuchungsarten;
        private DateTimePicker dtpVon;
        private DateTimePicker dtpBis;
        private Label lblZeitraumHinweis;
        private RadioButton rbAufsteigend;
        private RadioButton rbAbsteigend;
        private CheckBox chkDatumUndUhrzeit;
        private CheckBox chkEineSeite;
        private cylatroDialogFooter dialogFooter;

        public ArtikelkontoDrucken(jallaZaList oArtikelList)
        {
            this.oArtikelList = oArtikelList;
            InitializeComponent();
            foreach (jallaZa oArtikel in oArtikelList)
                lvArtikel.Items.Add(new ListViewItem(new[] { oArtikel.cArtNr, oArtikel.cName }));
            // Unchecking is undone at once. Setting Checked back to true raises this handler
            // again, but then it is checked and no second message appears.
            chkNummerName.CheckedChanged += (sender, e) =>
            {
                // Ohne Nummer und Name wäre kein Konto einem Artikel zuzuordnen.
                if (!chkNummerName.Checked)
                {
                    MessageBox.Show(this, Artikelkonto.ArtikelkontoDrucken_Checkbox_ArtNrName_Checked_Messagebox_Text,
                        Artikelkonto.ArtikelkontoDrucken_Checkbox_ArtNrName_Checked_Messagebox_Titel, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    chkNummerName.Checked = true;
                }
            };
            dialogFooter.ClickedOK += (sender, e) => Drucken();
            // Setting DialogResult closes the dialog when it is shown modally.
            dialogFooter.ClickedCancel += (sender, e) => DialogResult = DialogResult.Cancel;
        }

        /// <summary>Lädt die Buchungsarten (tBuchungsart); alle sind gewählt.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var lBuchungsarten = new cylatroBuchungsartList();
            lBuchungsarten.fillListFromDB("SELECT * FROM tBuchungsart ORDER BY cName");
            foreach (cylatroBuchungsart oBuchungsart in lBuchungsarten)
                clbBuchungsarten.Items.Add(oBuchungsart, true);
        }

        /// <summary>Der Ausdruck mit den gewählten Einstellungen; null, wenn der Zeitraum endet, bevor er beginnt.</summary>
        public ArtikelkontoAusdruck ErstelleAusdruck()
        {
            // Only the dates are compared, so a one-day period is accepted. The hint is hidden
            // again as soon as a valid period is submitted.
            lblZeitraumHinweis.Visible = dtpVon.Value.Date > dtpBis.Value.Date;
            if (lblZeitraumHinweis.Visible)
                return null;
            var oAusdruck = new ArtikelkontoAusdruck(oArtikelList.Cast<jallaZa>())
            {
                NummerName = chkNummerName.Checked,
                EAN = chkEAN.Checked,
                UPC = chkUPC.Checked,
                ASIN = chkASIN.Checked,
                Von = dtpVon.Value.Date,
                Bis = dtpBis.Value.Date,
                Absteigend = rbAbsteigend.Checked,
                DatumUndUhrzeit = chkDatumUndUhrzeit.Checked,
                EineSeite = chkEineSeite.Checked,
                DocumentName = Artikelkonto.ArtikelkontoDrucken_Titel
            };
            // The checked items are the cylatroBuchungsart objects added in OnLoad. If none is
            // checked, no posting rows print, but the opening and closing stock still count every
            // posting.
            foreach (cylatroBuchungsart oBuchungsart in clbBuchungsarten.CheckedItems)
                oAusdruck.Buchungsarten.Add(oBuchungsart.kBuchungsart);
            // Laden runs here so the preview finds the rows already built.
            oAusdruck.Laden();
            return oAusdruck;
        }

        private void Drucken()
        {
            // The printout is disposed after the preview closes. A using block accepts null, so an
            // invalid period falls through to the check below.
            using (ArtikelkontoAusdruck oAusdruck = ErstelleAusdruck())
            {
                if (oAusdruck == null)
                    return;
                using (var oVorschau = new PrintPreviewDialog { Document = oAusdruck })
                    oVorschau.ShowDialog(this);
            }
        }

        /// <summary>
        /// Wraps a control in a group box; both fill the space they are given.
        /// </summary>
        private static GroupBox Gruppe(string cText, Control oInhalt)
        {
            var oGruppe = new GroupBox { Text = cText, Dock = DockStyle.Fill, AutoSize = true };
            oInhalt.Dock = DockStyle.Fill;
            oGruppe.Controls.Add(oInhalt);
            return oGruppe;
        }

        /// <summary>
        /// Docked controls are laid out from the last added back to the first, so the footer and
        /// header take their edges first and pnlGruppen fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = Artikelkonto.ArtikelkontoDrucken_Header_Titel,
                Description = Artikelkonto.ArtikelkontoDrucken_Header_Beschreibung,
                HelpText = Artikelkonto.ArtikelkontoDrucken_Header_Doku
            };
            lvArtikel = new ListView { View = View.Details, FullRowSelect = true, Height = 120, Name = nameof(lvArtikel) };
            lvArtikel.Columns.Add(Artikelkonto.ArtikelkontoDrucken_Tabelle_Artikelnummer, 120);
            lvArtikel.Columns.Add(Artikelkonto.ArtikelkontoDrucken_Tabelle_Bezeichnung, 240);

            chkNummerName = new CheckBox { AutoSize = true, Checked = true, Name = nameof(chkNummerName), Text = Artikelkonto.ArtikelkontoDrucken_Artikeldaten_Label_NummerName };
            chkEAN = new CheckBox { AutoSize = true, Name = nameof(chkEAN), Text = Artikelkonto.ArtikelkontoDrucken_Artikeldaten_Label_EAN };
            chkUPC = new CheckBox { AutoSize = true, Name = nameof(chkUPC), Text = Artikelkonto.ArtikelkontoDrucken_Artikeldaten_Label_UPC };
            chkASIN = new CheckBox { AutoSize = true, Name = nameof(chkASIN), Text = Artikelkonto.ArtikelkontoDrucken_Artikeldaten_Label_ASIN };
            var pnlArtikeldaten = new FlowLayoutPanel { AutoSize = true };
            pnlArtikeldaten.Controls.AddRange(new Control[] { chkNummerName, chkEAN, chkUPC, chkASIN });

            clbBuchungsarten = new CheckedListBox { CheckOnClick = true, Height = 120, Name = nameof(clbBuchungsarten), DisplayMember = nameof(cylatroBuchungsart.cName) };

            dtpVon = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110, Name = nameof(dtpVon), Value = DateTime.Today.AddMonths(-1) };
            dtpBis = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110, Name = nameof(dtpBis), Value = DateTime.Today };
            lblZeitraumHinweis = new Label { AutoSize = true, ForeColor = System.Drawing.Color.Red, Visible = false, Name = nameof(lblZeitraumHinweis), Text = Artikelkonto.ArtikelkontoDrucken_HinweisText_ZeitraumNichtKorrekt };
            var pnlZeitraum = new FlowLayoutPanel { AutoSize = true };
            pnlZeitraum.Controls.AddRange(new Control[]
            {
                new Label { AutoSize = true, Text = Artikelkonto.ArtikelkontoDrucken_Zeitraum_Label_Von }, dtpVon,
                new Label { AutoSize = true, Text = Artikelkonto.ArtikelkontoDrucken_Zeitraum_Label_Bis }, dtpBis, lblZeitraumHinweis
            });

            rbAufsteigend = new RadioButton { AutoSize = true, Checked = true, Name = nameof(rbAufsteigend), Text = Artikelkonto.ArtikelkontoDrucken_Sortierung_Aufsteigend };
            rbAbsteigend = new RadioButton { AutoSize = true, Name = nameof(rbAbsteigend), Text = Artikelkonto.ArtikelkontoDrucken_Sortierung_Absteigend };
            var pnlSortierung = new FlowLayoutPanel { AutoSize = true };
            pnlSortierung.Controls.AddRange(new Control[] { rbAufsteigend, rbAbsteigend });

            chkDatumUndUhrzeit = new CheckBox { AutoSize = true, Name = nameof(chkDatumUndUhrzeit), Text = Artikelkonto.ArtikelkontoDrucken_Format_DatumUndUhrzeit };
            chkEineSeite = new CheckBox { AutoSize = true, Name = nameof(chkEineSeite), Text = Artikelkonto.ArtikelkontoDrucken_Format_EineSeite };
            var pnlFormat = new FlowLayoutPanel { AutoSize = true };
            pnlFormat.Controls.AddRange(new Control[] { chkDatumUndUhrzeit, chkEineSeite });

            var pnlGruppen = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, AutoScroll = true, Padding = new Padding(6) };
            pnlGruppen.Controls.Add(Gruppe(Artikelkonto.ArtikelkontoDrucken_Artikel_Gruppenheader, lvArtikel));
            pnlGruppen.Controls.Add(Gruppe(Artikelkonto.ArtikelkontoDrucken_Artikeldaten_Gruppenheader, pnlArtikeldaten));
            pnlGruppen.Controls.Add(Gruppe(Artikelkonto.ArtikelkontoDrucken_Buchungsarten_Gruppenheader, clbBuchungsarten));
            pnlGruppen.Controls.Add(Gruppe(Artikelkonto.ArtikelkontoDrucken_Zeitraum_Gruppenheader, pnlZeitraum));
            pnlGruppen.Controls.Add(Gruppe(Artikelkonto.ArtikelkontoDrucken_Sortierung_Gruppenheader, pnlSortierung));
            pnlGruppen.Controls.Add(Gruppe(Artikelkonto.ArtikelkontoDrucken_Format_Gruppenheader, pnlFormat));

            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, null));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, null));
            Controls.Add(pnlGruppen);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(520, 720);
            Name = nameof(ArtikelkontoDrucken);
            StartPosition = FormStartPosition.CenterParent;
            Text = Artikelkonto.ArtikelkontoDrucken_Titel;
        }
    }
}
