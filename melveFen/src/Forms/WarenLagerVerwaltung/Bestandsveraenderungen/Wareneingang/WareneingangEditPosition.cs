/*
 * Edits one goods receipt position in a dialog: initialize must run before it is shown, and it
 * either takes the caller's position or a copy, loads the article and fills the controls from it.
 * The article decides which entries are open: batch, best-before date, and the serial number grid.
 * Every quantity change goes through checkSerialNumbers, which keeps one grid row per started
 * piece. Leaving the quantity field caps it at what is still open. bMengeSetzen marks quantity
 * changes made by the code so the grid does not react to them, and nVorherigeMenge holds the last
 * accepted quantity to go back to. Only OK writes the entries back into PositionAfterEdit, with
 * the serial numbers as a new list in its Tag.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.WarenLagerVerwaltung.Properties;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang
{
    /// <summary>
    /// One goods receipt position as the goods receipt takes it over or edits it in its preview: the quantity, the batch
    /// and best-before date of an article that keeps them, a note, and one serial number per piece of an article with
    /// serial numbers (the position's Tag, numbered from 1). The article's stock and the order, supplier and package the
    /// position comes from are shown. A quantity above what is still open of an order, a credit note or a transfer is
    /// refused; OK takes the entries only when every serial number and the batch are filled.
    /// </summary>
    public class WareneingangEditPosition : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Bestellung adds the order number to the info text and has its own over-quantity warning,
        /// as has Gutschrift; the other two are not capped in tbMenge_Leave unless the position is
        /// flagged as a transfer.
        /// </summary>
        public enum WareneingangEditPositionTyp
        {
            Bestellung,
            Gutschrift,
            FreierWareneingang,
            LagerNachbuchung
        }

        private WareneingangEditPositionTyp eTyp;
        /// <summary>
        /// Null until initialize runs; its nCharge, nMHD and cLagerArtikel decide whether batch,
        /// best-before date and serial numbers are asked for.
        /// </summary>
        private jallaZa oArtikel;
        /// <summary>
        /// Empty unless SetInitHint gave a note; WareneingangEditPosition_Shown shows it in a
        /// message once the dialog is open.
        /// </summary>
        private string cInitHinweis = string.Empty;
        /// <summary>
        /// The last quantity the serial rows were matched to; checkSerialNumbers goes back to it
        /// when the user refuses to drop filled rows.
        /// </summary>
        private decimal nVorherigeMenge;
        /// <summary>
        /// True only while the code itself sets tbMenge.Value, so the ValueChanged handler does not
        /// resize the grid or ask questions then.
        /// </summary>
        private bool bMengeSetzen;

        private Label lblInfo;
        private NumericUpDown tbMenge;
        private TextBox tbCharge;
        private DateTimePicker dtpMHD;
        private TextBox tbHinweis;
        private DataGridView lvSeriennummern;
        private cylatroDialogFooter cylatroDialogFooter1;

        public WareneingangEditPosition()
        {
            // The handlers are attached after the controls exist, so nothing reacts to the values
            // set during construction.
            InitializeComponent();
            cylatroDialogFooter1.getButton(cylatroFooterType.Abbrechen).DialogResult = DialogResult.Cancel;
            CancelButton = cylatroDialogFooter1.getButton(cylatroFooterType.Abbrechen);
            // The OK button gets no DialogResult here, so the dialog stays open until
            // cylatroDialogFooter1_ClickedOK sets one after its checks.
            AcceptButton = cylatroDialogFooter1.getButton(cylatroFooterType.Ok);
            cylatroDialogFooter1.ClickedOK += cylatroDialogFooter1_ClickedOK;
            tbMenge.Leave += tbMenge_Leave;
            // Fires for typed and spun values alike, and also when tbMenge_Leave caps the
            // quantity.
            tbMenge.ValueChanged += (sender, e) => checkSerialNumbers();
            lvSeriennummern.CellEndEdit += lvSeriennummern_SubItemEndEditing;
            Shown += WareneingangEditPosition_Shown;
        }

        /// <summary>
        /// The position with the entries once OK was clicked: the position itself when it is edited in the preview,
        /// otherwise a copy of the chosen position.
        /// </summary>
        public cylatroObject PositionAfterEdit { get; private set; }

        /// <summary>
        /// Fills the dialog from the position. A new position takes what is still open of it (nNichtUebernommen) as its
        /// quantity, where that is known.
        /// </summary>
        public void initialize(WareneingangEditPositionTyp typ, cylatroObject position, bool bBearbeiten)
        {
            eTyp = typ;
            if (bBearbeiten)
            {
                // Editing in the preview works on the caller's object itself, but its values are
                // only overwritten once OK passes its checks.
                PositionAfterEdit = position;
            }
            else
            {
                // A copy, so a cancelled dialog leaves the chosen position as it was.
                PositionAfterEdit = new cylatroObject();
                PositionAfterEdit.fillFromCylatroObject(position);
                // The copy points to the same serial number list; OK replaces Tag with a new list
                // instead of changing this one.
                PositionAfterEdit.Tag = position.Tag;
                // -1 stands for a missing value; e.g. nNichtUebernommen 6 sets nMenge to 6, while
                // 0 or a missing value keeps the position's own nMenge.
                if (position.GetDoubleOrDefault("nNichtUebernommen", -1.0) > 0.0)
                {
                    PositionAfterEdit.SetValue("nMenge", position.GetDoubleOrDefault("nNichtUebernommen", -1.0));
                }
            }

            oArtikel = new jallaZa(PositionAfterEdit.GetInt32OrDefault("kArtikel", -1));
            Text = WarenLagerVerwaltungResources.WareneingangEditPosition_initialize_Wareneingang_für_Artikel__ + " " + PositionAfterEdit.GetStringOrDefault("cArtNr", string.Empty)
                + " " + PositionAfterEdit.GetStringOrDefault("cArtikelbezeichnung", string.Empty);
            lblInfo.Text = Info();
            cylatroDialogFooter1.getButton(cylatroFooterType.Ok).Text = bBearbeiten
                ? WarenLagerVerwaltungResources.WareneingangEditPosition_initialize__bearbeiten
                : WarenLagerVerwaltungResources.WareneingangEditPosition_initialize__übernehmen;

            // A disabled batch field is written back as empty on OK, whatever text it shows.
            tbCharge.Enabled = oArtikel.nCharge > 0;
            tbCharge.Text = PositionAfterEdit.GetStringOrDefault("cCharge", string.Empty);
            dtpMHD.Enabled = oArtikel.nMHD > 0;
            // An empty or unparsable dMHD leaves the box unchecked and the picker at its own
            // value.
            dtpMHD.Checked = DateTime.TryParse(PositionAfterEdit.GetStringOrDefault("dMHD", string.Empty), out DateTime dMHD);
            if (dtpMHD.Checked)
            {
                dtpMHD.Value = dMHD;
            }
            tbHinweis.Text = PositionAfterEdit.GetStringOrDefault("cHinweis", string.Empty);

            lvSeriennummern.Visible = IstSeriennummernArtikel;
            lvSeriennummern.Rows.Clear();
            // Any other Tag leaves the grid empty until checkSerialNumbers adds blank rows.
            if (PositionAfterEdit.Tag is cylatroObjectList<cylatroObject> lSeriennummern)
            {
                foreach (cylatroObject oSeriennummer in lSeriennummern)
                {
                    lvSeriennummern.Rows.Add(oSeriennummer.GetStringOrDefault("cSeriennummer", string.Empty), oSeriennummer.GetStringOrDefault("cBeschreibung1", string.Empty), oSeriennummer.GetStringOrDefault("cBeschreibung2", string.Empty));
                }
            }

            bMengeSetzen = true;
            // Clamped to the field's range of 0 to 999999999, since a value outside it would
            // throw; e.g. a stored -3 shows as 0.
            tbMenge.Value = Math.Max(tbMenge.Minimum, Math.Min(tbMenge.Maximum, (decimal)PositionAfterEdit.GetDoubleOrDefault("nMenge", 0.0)));
            bMengeSetzen = false;
            nVorherigeMenge = tbMenge.Value;
            // Run once by hand, because the guarded assignment above did not trigger it.
            checkSerialNumbers();
        }

        /// <summary>The order's note, shown once the dialog is open.</summary>
        public void SetInitHint(string cHinweis)
        {
            // Call after initialize: initialize overwrites the note field, and the order's note
            // only fills it when the position brought none.
            cInitHinweis = cHinweis ?? string.Empty;
            if (tbHinweis.Text.Length == 0)
            {
                tbHinweis.Text = cInitHinweis;
            }
        }

        /// <summary>
        /// False while no article is loaded; the comparison ignores case.
        /// </summary>
        private bool IstSeriennummernArtikel => string.Equals(oArtikel?.cLagerArtikel, "Y", StringComparison.OrdinalIgnoreCase);

        /// <summary>The order, supplier and package the position comes from, and the article's stock.</summary>
        private string Info()
        {
            var cInfo = string.Empty;
            // The order number is shown only for order positions that have one.
            if (eTyp == WareneingangEditPositionTyp.Bestellung && PositionAfterEdit.GetStringOrDefault("cBestellnummer", string.Empty).Length > 0)
            {
                cInfo += WarenLagerVerwaltungResources.WareneingangEditPosition_initialize____Bestellung__ + " " + PositionAfterEdit.GetStringOrDefault("cBestellnummer", string.Empty) + Environment.NewLine;
            }
            if (PositionAfterEdit.GetStringOrDefault("cLieferant", string.Empty).Length > 0)
            {
                cInfo += WarenLagerVerwaltungResources.WareneingangEditPosition_initialize____Lieferant__ + " " + PositionAfterEdit.GetStringOrDefault("cLieferant", string.Empty) + Environment.NewLine;
            }
            // fGebindeInhalt falls back to 1 when the package gives no content.
            if (PositionAfterEdit.GetInt32OrDefault("kGebinde", 0) > 0)
            {
                cInfo += WarenLagerVerwaltungResources.WareneingangEditPosition_initialize_Gebinde_ + " " + string.Format(CultureInfo.CurrentCulture, WarenLagerVerwaltungResources.WareneingangEditPosition_initialize____Gebinde___0___enthält__1__Einheiten__,
                    PositionAfterEdit.GetStringOrDefault("cGebinde", string.Empty), PositionAfterEdit.GetDoubleOrDefault("fGebindeInhalt", 1.0)) + Environment.NewLine;
            }

            DataTable oBestand = DB.getDataRows("SELECT fLagerbestand, fReserviert, fVerfuegbar FROM dbo.vLagerbestandEx WHERE kArtikel = @kArtikel",
                new pelriTix("@kArtikel", PositionAfterEdit.GetInt32OrDefault("kArtikel", -1)));
            // Null when the query gives no table or no row; Bestand then shows 0 for each figure.
            DataRow oZeile = oBestand?.Rows.Cast<DataRow>().FirstOrDefault();
            cInfo += WarenLagerVerwaltungResources.WareneingangEditPosition_initialize_Gesamtbestand__ + " " + Bestand(oZeile, "fLagerbestand") + Environment.NewLine
                + WarenLagerVerwaltungResources.WareneingangEditPosition_initialize____Reservierter_Bestand__ + " " + Bestand(oZeile, "fReserviert") + Environment.NewLine
                + WarenLagerVerwaltungResources.WareneingangEditPosition_initialize____Verfügbarer_Bestand__ + " " + Bestand(oZeile, "fVerfuegbar");
            return cInfo;
        }

        /// <summary>
        /// A missing row, a missing column or DBNull gives "0"; otherwise up to four decimals, e.g.
        /// 12.50 shows as 12.5 with the current culture's separator.
        /// </summary>
        private static string Bestand(DataRow oZeile, string cSpalte)
        {
            return oZeile != null && oZeile.Table.Columns.Contains(cSpalte) && oZeile[cSpalte] != DBNull.Value
                ? Convert.ToDecimal(oZeile[cSpalte], CultureInfo.InvariantCulture).ToString("0.####", CultureInfo.CurrentCulture)
                : "0";
        }

        /// <summary>
        /// The serial numbers follow the quantity: one row a piece. Fewer pieces drop the lowest rows; when those hold
        /// serial numbers already, that is asked first, and No keeps the quantity as it was.
        /// </summary>
        private void checkSerialNumbers()
        {
            // Nothing happens while the code sets the quantity, before initialize, or for articles
            // without serial numbers.
            if (bMengeSetzen || oArtikel == null || !IstSeriennummernArtikel)
            {
                return;
            }

            // Rounded up, so 2.3 pieces need 3 serial numbers.
            var nStueck = (int)Math.Ceiling(tbMenge.Value);
            if (nStueck < lvSeriennummern.Rows.Count)
            {
                // Only the rows that would go are checked, and only their serial number column;
                // e.g. 5 rows and quantity 3 check rows 4 and 5.
                var bGefuellt = lvSeriennummern.Rows.Cast<DataGridViewRow>().Skip(nStueck).Any(r => Zelle(r, 0).Length > 0);
                // Any answer other than Yes puts the old quantity back, guarded so this method
                // does not run again, and leaves the rows as they are.
                if (bGefuellt && this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                        WarenLagerVerwaltungResources.WareneingangEditPosition_checkSerialNumbers_Achtung__bereits_erzeugte_Seriennummern__siehe_unten__werden_gelöscht__immer_die_untersten___Sind_Sie_sich_wirklich_sicher_,
                        null, MessageBoxButton.YesNo, MessageBoxIcon.Question) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                {
                    bMengeSetzen = true;
                    tbMenge.Value = nVorherigeMenge;
                    bMengeSetzen = false;
                    return;
                }
                // Rows go from the end, so the upper serial numbers stay in place.
                while (lvSeriennummern.Rows.Count > nStueck)
                {
                    lvSeriennummern.Rows.RemoveAt(lvSeriennummern.Rows.Count - 1);
                }
            }
            while (lvSeriennummern.Rows.Count < nStueck)
            {
                lvSeriennummern.Rows.Add(string.Empty, string.Empty, string.Empty);
            }
            // Only reached once rows and quantity match, so a later refusal goes back here.
            nVorherigeMenge = tbMenge.Value;
        }

        /// <summary>
        /// An order, a credit note or a transfer takes no more than is still open of it; a larger quantity is set back
        /// to that.
        /// </summary>
        private void tbMenge_Leave(object sender, EventArgs e)
        {
            // No position or no open quantity gives -1, which means no limit.
            var nOffen = PositionAfterEdit?.GetDoubleOrDefault("nNichtUebernommen", -1.0) ?? -1.0;
            // E.g. with 6 open, 8 is set back to 6, while 6 or less stays.
            if (nOffen <= 0.0 || (double)tbMenge.Value <= nOffen)
            {
                return;
            }

            string cMeldung;
            // The transfer flag is checked before the type, so a flagged transfer is capped
            // whatever its type.
            if (PositionAfterEdit.GetInt32OrDefault("IstUmlagerung", -1) == 1)
                cMeldung = WarenLagerVerwaltungResources.WareneingangEditPosition_tbMenge_Leave_Der_Artikel_befindet_sich_nicht_im_Streckenlager__Bei_Umlagerungen_sind_Mehrlieferungen_nicht_zugelassen_;
            else if (eTyp == WareneingangEditPositionTyp.Bestellung)
                cMeldung = WarenLagerVerwaltungResources.WareneingangEditPosition_tbMenge_Leave_Achtung__Sie_versuchen_mehr_einzubuchen__als_Sie_bestellt_haben__Nutzen_Sie_dazu_den_freien_Wareneingang_;
            else if (eTyp == WareneingangEditPositionTyp.Gutschrift)
                cMeldung = WarenLagerVerwaltungResources.WareneingangEditPosition_tbMenge_Leave_Achtung__Sie_versuchen_mehr_einzubuchen__als_Sie_versendet_haben__Nutzen_Sie_dazu_den_freien_Wareneingang_;
            else
                return;

            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(cMeldung, null, MessageBoxButton.OK, MessageBoxIcon.Warning);
            // This change goes through ValueChanged, so checkSerialNumbers may drop rows and ask
            // about filled ones.
            tbMenge.Value = (decimal)nOffen;
        }

        /// <summary>A serial number that another row of the position already has is refused.</summary>
        private void lvSeriennummern_SubItemEndEditing(object sender, DataGridViewCellEventArgs e)
        {
            // Only the serial number column is checked, and never the header row with index -1.
            if (e.ColumnIndex != 0 || e.RowIndex < 0)
            {
                return;
            }

            var cSeriennummer = Zelle(lvSeriennummern.Rows[e.RowIndex], 0);
            // Compared after trimming and with case, so " A1" and "A1" clash but "a1" and "A1" do
            // not; empty cells are never compared.
            if (cSeriennummer.Length > 0 && lvSeriennummern.Rows.Cast<DataGridViewRow>().Any(r => r.Index != e.RowIndex && Zelle(r, 0) == cSeriennummer))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    string.Format(CultureInfo.CurrentCulture, WarenLagerVerwaltungResources.WareneingangEditPosition_lvSeriennummern_SubItemEndEditing_Die_Seriennummer___0___ist_bereits_vergeben_, cSeriennummer),
                    null, MessageBoxButton.OK, MessageBoxIcon.Warning);
                // The row just edited loses the number; the row that had it first keeps it.
                lvSeriennummern.Rows[e.RowIndex].Cells[0].Value = string.Empty;
            }
        }

        private static string Zelle(DataGridViewRow oZeile, int nSpalte)
        {
            // A null cell reads as an empty string.
            return (Convert.ToString(oZeile.Cells[nSpalte].Value, CultureInfo.CurrentCulture) ?? string.Empty).Trim();
        }

        /// <summary>Takes the entries into the position, once every serial number and the batch are filled.</summary>
        private void cylatroDialogFooter1_ClickedOK(object sender, EventArgs e)
        {
            // Commits a cell still in edit mode, which also runs the duplicate check, so its text
            // is part of the checks below.
            lvSeriennummern.EndEdit();
            var oMeldungen = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
            // Any empty serial number stops OK; the descriptions may stay empty.
            if (IstSeriennummernArtikel && lvSeriennummern.Rows.Cast<DataGridViewRow>().Any(r => Zelle(r, 0).Length == 0))
            {
                oMeldungen.ShowMessage(WarenLagerVerwaltungResources.WareneingangEditPosition_cylatroDialogFooter1_ClickedOK_Bitte_prüfen_Sie_ob_alle_Seriennummern_gefüllt_sind_,
                    WarenLagerVerwaltungResources.WareneingangEditPosition_cylatroDialogFooter1_ClickedOK_Für_diesen_Artikel_wurde_die_Seriennummernverfolgung_aktiviert__Bitte_geben_Sie_gültige_Seriennummern_ein_,
                    MessageBoxButton.OK, MessageBoxIcon.Warning);
                return;
            }
            // A batch of blanks counts as empty.
            if (tbCharge.Enabled && tbCharge.Text.Trim().Length == 0)
            {
                oMeldungen.ShowMessage(WarenLagerVerwaltungResources.WareneingangEditPosition_cylatroDialogFooter1_ClickedOK_Die_Charge_ist_nicht_gefüllt_, null, MessageBoxButton.OK, MessageBoxIcon.Warning);
                return;
            }

            PositionAfterEdit.addOrSetMember("nMenge", (double)tbMenge.Value);
            PositionAfterEdit.addOrSetMember("cCharge", tbCharge.Enabled ? tbCharge.Text.Trim() : string.Empty);
            // Written with the current culture, the same culture initialize parses dMHD with; a
            // disabled or unchecked picker gives an empty string.
            PositionAfterEdit.addOrSetMember("dMHD", dtpMHD.Enabled && dtpMHD.Checked ? dtpMHD.Value.Date.ToString(CultureInfo.CurrentCulture) : string.Empty);
            PositionAfterEdit.addOrSetMember("cHinweis", tbHinweis.Text.Trim());
            // For other articles Tag keeps what initialize gave it.
            if (IstSeriennummernArtikel)
            {
                var lSeriennummern = new cylatroObjectList<cylatroObject>();
                foreach (DataGridViewRow oZeile in lvSeriennummern.Rows)
                {
                    var oSeriennummer = new cylatroObject();
                    // The row number from 1, as an invariant string.
                    oSeriennummer.addOrSetMember("nNummer", (oZeile.Index + 1).ToString(CultureInfo.InvariantCulture));
                    oSeriennummer.addOrSetMember("cSeriennummer", Zelle(oZeile, 0));
                    oSeriennummer.addOrSetMember("cBeschreibung1", Zelle(oZeile, 1));
                    oSeriennummer.addOrSetMember("cBeschreibung2", Zelle(oZeile, 2));
                    lSeriennummern.Add(oSeriennummer);
                }
                PositionAfterEdit.Tag = lSeriennummern;
            }

            // Closes the dialog with OK; each return above leaves it open for corrections.
            DialogResult = DialogResult.OK;
        }

        /// <summary>The order's note is shown once the dialog is open.</summary>
        private void WareneingangEditPosition_Shown(object sender, EventArgs e)
        {
            // A note of blanks only is not shown.
            if (cInitHinweis.Trim().Length > 0)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(WarenLagerVerwaltungResources.WareneingangEditPosition_WareneingangEditPosition_Shown_ + " " + cInitHinweis,
                    WarenLagerVerwaltungResources.WareneingangEditPosition_WareneingangEditPosition_Shown_CYLATRO_Wawi, MessageBoxButton.OK, MessageBoxIcon.Information);
            }
            // The whole quantity is selected so typing replaces it.
            tbMenge.Select(0, tbMenge.Text.Length);
            tbMenge.Focus();
        }

        /// <summary>
        /// The grid, filling the space, is added first and the footer last, because WinForms docks
        /// the last added control first: footer, info label and entry table take their edges before
        /// the grid gets the rest. Users cannot add or delete rows, so only the quantity sets the
        /// row count.
        /// </summary>
        private void InitializeComponent()
        {
            lblInfo = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 96, Padding = new Padding(6), Name = nameof(lblInfo) };
            var tblEingaben = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, RowCount = 4, AutoSize = true, Padding = new Padding(6) };
            tbMenge = new NumericUpDown { DecimalPlaces = 2, Minimum = 0, Maximum = 999999999, Width = 120, Name = nameof(tbMenge) };
            tbCharge = new TextBox { Width = 220, Name = nameof(tbCharge) };
            dtpMHD = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Width = 140, Name = nameof(dtpMHD) };
            tbHinweis = new TextBox { Width = 360, Name = nameof(tbHinweis) };
            tblEingaben.Controls.Add(new Label { Text = "Menge", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            tblEingaben.Controls.Add(tbMenge, 1, 0);
            tblEingaben.Controls.Add(new Label { Text = "Charge", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            tblEingaben.Controls.Add(tbCharge, 1, 1);
            tblEingaben.Controls.Add(new Label { Text = "MHD", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            tblEingaben.Controls.Add(dtpMHD, 1, 2);
            tblEingaben.Controls.Add(new Label { Text = "Hinweis", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 3);
            tblEingaben.Controls.Add(tbHinweis, 1, 3);
            lvSeriennummern = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                Name = nameof(lvSeriennummern)
            };
            lvSeriennummern.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = WarenLagerVerwaltungResources.WareneingangEditPosition_WareneingangEditPosition_Seriennummer });
            lvSeriennummern.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = WarenLagerVerwaltungResources.WareneingangEditPosition_WareneingangEditPosition_Beschreibung_1 });
            lvSeriennummern.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = WarenLagerVerwaltungResources.WareneingangEditPosition_WareneingangEditPosition_Beschreibung_2 });
            cylatroDialogFooter1 = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(cylatroDialogFooter1) };
            cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Ok, WarenLagerVerwaltungResources.WareneingangEditPosition_initialize_OK));
            cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Abbrechen, "Abbrechen"));
            Controls.Add(lvSeriennummern);
            Controls.Add(tblEingaben);
            Controls.Add(lblInfo);
            Controls.Add(cylatroDialogFooter1);
            ClientSize = new System.Drawing.Size(640, 480);
            Name = nameof(WareneingangEditPosition);
            StartPosition = FormStartPosition.CenterParent;
            Text = WarenLagerVerwaltungResources.WareneingangEditPosition_WareneingangEditPosition__;
        }
    }
}
