/*
 * Saves, checks and closes the incoming-invoice form, and handles its discount entry and change
 * tracking. The OK handler requires at least one position and may ask for confirmation when
 * booking without a supplier. It then checks positions before booking, copies the form fields onto
 * oEingangsrechnung, deletes removed positions, saves and closes with DialogResult.OK.
 * TrackChanges hooks edit events across the whole control tree so HasChanged becomes true;
 * OnFormClosing uses HasChanged to ask before discarding, and OnFormClosed unhooks the handlers.
 * addSkonto turns an entered amount or percentage into a discount on the positions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using privaNix;
using talteNor.cylatroListViewEx;

using prireTec;

using prireTec.classes.solsaTec;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Beschaffung.Lieferantenauswahl.Resources;
using melveFen.Forms.Beschaffung.Eingangsrechnung.Resources;

namespace melveFen.Forms.Beschaffung.Eingangsrechnung
{

    public partial class Eingangsrechnung : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        /// <summary>
        /// Nothing happens in read-only mode, and the save path runs only when the invoice has at
        /// least one position.
        /// </summary>
        private void cylatroDialogFooter1_ClickedOK(object sender, EventArgs e)
        {
            if (_readOnly)
            {
                return;
            }

            if (oEingangsrechnung.Positionen.Count > 0)
            {
                // The condition short-circuits, so the confirmation appears only when booking is
                // requested and kLieferant is 0 or less. Only a Yes answer continues; No and
                // Cancel leave the form open with nothing copied or saved.
                if (!cbBuchen.Checked || oEingangsrechnung.kLieferant > 0 ||
                    this.GetDependencyResolver()
                     .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(string.Format(LieferantenauswahlResources.Eingangsrechnung_cylatroDialogFooter1_ClickedOK_Es_wurde_noch_kein_Lieferant_ausgewählt__0__1_Möchten_Sie_die_Eingangsrechnung_dennoch_verbuchen__Ein_nachträgliches_Ändern_ist_anschließend_nicht_mehr_möglich_, Environment.NewLine, Environment.NewLine),
                        null,
                        MessageBoxButton.YesNoCancel,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question,
                        false) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                {
                    // Becomes true only when an unbooked invoice is booked now and the position
                    // check passes; it decides whether BerechneGld runs after saving.
                    bool isReverseCharge = false;

                    // The check runs only on the step from not booked to booked; an invoice that
                    // is already booked, or one saved with cbBuchen unchecked, skips it.
                    if (oEingangsrechnung.Status == cylatroEingangsrechnungList.Status.nichtGebucht && cbBuchen.Checked)
                    {
                        if (EingangsrechnungsPositionHelperClass.EingangsrechnungPosChecker(oEingangsrechnung))
                        {
                            isReverseCharge = true;
                        }
                        else
                        {
                            // On a failed check the booking box is cleared and the method returns
                            // before any field is copied, so the form stays open and can be saved
                            // again without booking.
                            cbBuchen.Checked = false;
                            return;
                        }
                    }

                    // DateTime.MinValue marks a creation date that was never set; an existing date
                    // is kept, so saving again does not move it.
                    if (oEingangsrechnung.dErstellt == DateTime.MinValue)
                    {
                        oEingangsrechnung.dErstellt = DateTime.Now;
                    }

                    // From here the form's current values overwrite the object's fields, and the
                    // logged-in user is recorded on every save.
                    oEingangsrechnung.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
                    oEingangsrechnung.cFremdbelegnummer = tbFremdbelegnummer.Text;
                    oEingangsrechnung.cEigeneRechnungsnummer = tbEigeneRechnungsnummer.Text;
                    oEingangsrechnung.cHinweise = tbHinweise.Text;
                    oEingangsrechnung.cLieferant = tbLieferant.Text;
                    oEingangsrechnung.cAdresszusatz = tbAdresszusatz.Text;
                    oEingangsrechnung.cStrasse = tbStrasse.Text;
                    oEingangsrechnung.cPLZ = tbPLZ.Text;
                    oEingangsrechnung.cOrt = tbOrt.Text;
                    // Needs a cylatroComboBoxFilterItem selected in cmbLand, since its Value is
                    // read from the selected item.
                    oEingangsrechnung.cLandISO = ((cylatroComboBoxFilterItem)cmbLand.SelectedItem).Value;
                    oEingangsrechnung.cBundesland = tbBundesland.Text;
                    oEingangsrechnung.cTel = tbTelefon.Text;
                    oEingangsrechnung.cFax = tbFax.Text;
                    oEingangsrechnung.cMobil = tbMobil.Text;
                    oEingangsrechnung.cMail = tbMail.Text;
                    oEingangsrechnung.Freigegeben = cbFreigabe.Checked;
                    // The status comes only from the checkbox: checked gives komplettGebucht,
                    // unchecked gives nichtGebucht.
                    oEingangsrechnung.nStatus = cbBuchen.Checked ? (int)cylatroEingangsrechnungList.Status.komplettGebucht : (int)cylatroEingangsrechnungList.Status.nichtGebucht;
                    oEingangsrechnung.dZahlungsziel = dtpZahlungsziel.Value;
                    oEingangsrechnung.dBelegdatum = dtpBelegdatum.Value;

                    // A key above 0 means the invoice is already stored, so positions collected in
                    // lPositionenDelete are deleted together with their additional costs before
                    // saving; a new invoice has nothing stored to delete.
                    if (oEingangsrechnung.kEingangsrechnung > 0)
                    {
                        lPositionenDelete.deleteInDBMitZusatzkosten();
                    }
                    oEingangsrechnung.save(bPositionVerschoben);

                    if (isReverseCharge)
                    {
                        // Runs after save so it works on the stored invoice, and only for the
                        // booking case flagged above.
                        oEingangsrechnung.BerechneGld(lPositionen);
                    }

                    // Setting DialogResult to OK before Close makes OnFormClosing skip its
                    // unsaved-changes prompt.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                // Without positions the user only gets a message and the form stays open.
                this.GetDependencyResolver()
                    .GetInstance<IMessageWindowService>()
                    .ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Eingangsrechnung_Enthaelt_Keine_Positionen, null, MessageBoxButton.OK, false);
            }
        }

        /// <summary>
        /// The net menu item applies the discount to the net total.
        /// </summary>
        private void tsmiNetto_Click(object sender, EventArgs e)
        {
            this.addSkonto(false);
        }

        /// <summary>
        /// The gross menu item applies the discount to the gross total.
        /// </summary>
        private void tsmiBrutto_Click(object sender, EventArgs e)
        {
            this.addSkonto(true);
        }

        /// <summary>
        /// bBrutto picks which positions total, gross or net, is used both for the percentage and
        /// for the sign check; one of the two discount radio buttons must be checked.
        /// </summary>
        private void addSkonto(bool bBrutto)
        {
            if (rbSkontoBetrag.Checked || rbSkontoProzent.Checked)
            {
                // In percent mode the supplier's default discount rate is offered as the initial
                // input; in amount mode the input starts at 0. The cast fails if Lieferant is not
                // a cylatroLieferantBase.
                double dSkonto = rbSkontoProzent.Checked ? ((cylatroLieferantBase)oEingangsrechnung.Lieferant).fSkonto : 0;
                decimal decSkonto = 0.0m;

                cylatroInputbox InputBox = new cylatroInputbox(
                    rbSkontoBetrag.Checked ? EingangsrechnungResource.Eingangsrechnung_InputBox_Betrag_Eingeben : EingangsrechnungResource.Eingangsrechnung_InputBox_Prozentwert_Eingeben,
                    EingangsrechnungResource.Eingangsrechnung_InputBox_Skonto_Einfuegen,
                    dSkonto.ToString(CultureInfo.CurrentCulture));

                // Cancelling the input box leaves the positions unchanged.
                if (InputBox.ShowDialog() == DialogResult.OK)
                {
                    // Empty input or input that does not parse as a decimal in the current culture
                    // is ignored without a message.
                    if (InputBox.Input.Length > 0 && Decimal.TryParse(InputBox.Input, out decSkonto))
                    {
                        decimal skonto = 0.0m;
                        if (rbSkontoBetrag.Checked)
                        {
                            skonto = decSkonto;
                        }
                        else
                        {
                            // A percentage is applied to the chosen total, for example a net total
                            // of 200 with input 2 gives 200 * (2 / 100) = 4.
                            skonto = (decimal)(bBrutto ? oEingangsrechnung.Positionen.gesamtBruttoForSkonto() : oEingangsrechnung.Positionen.gesamtNettoForSkonto()) * (decSkonto / 100);
                        }

                        // When the total is negative, an entered amount's sign is flipped so that
                        // it follows the document's sign. For example, an entered amount of 5 on a
                        // total of -100 becomes -5. A percentage discount on a negative total
                        // already has the total's sign and stays as it is.
                        if (rbSkontoBetrag.Checked && (bBrutto ? oEingangsrechnung.Positionen.gesamtBruttoForSkonto() : oEingangsrechnung.Positionen.gesamtNettoForSkonto()) < 0)
                        {
                            skonto = skonto * (-1);
                        }

                        // The computed discount is added to the positions together with the
                        // gross/net choice and the invoice, and refreshAll redraws the form
                        // afterwards.
                        oEingangsrechnung.Positionen.addSkonto(skonto, bBrutto, oEingangsrechnung);
                        refreshAll();
                    }
                }
            }
            else
            {
                // Reached when neither amount nor percentage mode is selected.
                this.GetDependencyResolver()
                    .GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Keine_SkontoEingabe_Gewaehlt, false);
            }
        }

        /// <summary>
        /// Walks the control tree recursively and lists descendants before direct children, leaving
        /// out the given control itself. For a form holding a panel that contains a text box, the
        /// result is [text box, panel].
        /// </summary>
        private List<Control> GetAllControls(Control control)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAllControls(ctrl))
                                .Concat(controls)
                                .ToList();
        }

        /// <summary>
        /// The prompt appears only when the form closes without a successful save and something has
        /// changed.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK && HasChanged)
            {
                var result = _messageWindowService?.ShowMessage( EingangsrechnungResource.Eingangsrechnung_MessageBox_Closing_Title,
                    EingangsrechnungResource.Eingangsrechnung_MessageBox_Closing_Caption,
                    MessageBoxButton.YesNoCancel,
                    CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning,
                    false );

                // Only Cancel keeps the form open; Yes and No both let it close. When
                // _messageWindowService is null, result is null and closing goes ahead.
                if (result == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }

            base.OnFormClosing(e);
        }
        /// <summary>
        /// Detaches the handlers that TrackChanges attached once the form is gone.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            UnTrackChanges();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Shared handler for all tracked controls; it only ever sets the flag to true.
        /// </summary>
        private void OnChange(object sender, EventArgs e)
        {
            HasChanged = true;
        }

        /// <summary>
        /// Subscribes only the controls that exist at the time of the call, so controls added later
        /// are not tracked. Each call adds one more subscription per control.
        /// </summary>
        private void TrackChanges()
        {
            foreach (var ctrl in GetAllControls(this))
            {
                // Only TextBox, CheckBox and ComboBox are hooked. Other controls, such as the date
                // pickers dtpZahlungsziel and dtpBelegdatum, or radio buttons, which do not derive
                // from CheckBox, do not raise OnChange.
                if (ctrl is TextBox)
                {
                    (ctrl as TextBox).TextChanged += OnChange;
                }
                else if (ctrl is CheckBox)
                {
                    (ctrl as CheckBox).CheckedChanged += OnChange;
                }
                else if (ctrl is ComboBox)
                {
                    (ctrl as ComboBox).SelectedIndexChanged += OnChange;
                }
            }
        }

        private void UnTrackChanges()
        {
            foreach (var ctrl in GetAllControls(this))
            {
                // Mirrors TrackChanges type for type, so each unsubscribe matches a subscribe made
                // there.
                if (ctrl is TextBox)
                {
                    (ctrl as TextBox).TextChanged -= OnChange;
                }
                else if (ctrl is CheckBox)
                {
                    (ctrl as CheckBox).CheckedChanged -= OnChange;
                }
                else if (ctrl is ComboBox)
                {
                    (ctrl as ComboBox).SelectedIndexChanged -= OnChange;
                }
            }
        }

        /// <summary>
        /// True as soon as lPositionen holds at least one entry.
        /// </summary>
        public bool HasPositionen => lPositionen.Any();

        /// <summary>
        /// Hidden keeps the designer from writing this runtime state into the form's generated
        /// code.
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool HasChanged
        {
            // Combines the invoice object's IsDirty with the form's own flag. The setter changes
            // only the form flag, so setting it to false still reports true while the object is
            // dirty.
            get => oEingangsrechnung.IsDirty || _hasChanged;
            protected set => _hasChanged = value;
        }

        /// <summary>
        /// Replaces the visible texts of the form, buttons, labels, menu items and header with
        /// values from the resource class.
        /// </summary>
        public void InitializeLocalizations()
        {
            dfDialogFooter.getButton(cylatroFooterType.OK).Text = EingangsrechnungResource.Eingangsrechnung_Button_Speichern;
            dfDialogFooter.getButton(cylatroFooterType.Cancel).Text = EingangsrechnungResource.Eingangsrechnung_Button_Abbrechen;
            cbBuchen.Text = EingangsrechnungResource.Eingangsrechnung_CheckBox_Buchen;
            toolTip1.SetToolTip(cbBuchen, EingangsrechnungResource.Eingangsrechnung_Info_Verbuchen_Der_Eingangsrechnung);
            cylatroGroupBox1.Text = EingangsrechnungResource.Eingangsrechnung_GroupBox_Adresse;
            lblTelefon.Text = EingangsrechnungResource.Eingangsrechnung_Label_Telefon;
            lblFax.Text = EingangsrechnungResource.Eingangsrechnung_Label_Fax;
            lblAnsprechpartner.Text = EingangsrechnungResource.Eingangsrechnung_Label_Ansprechpartner;
            lblMobil.Text = EingangsrechnungResource.Eingangsrechnung_Label_Mobil;
            lblMail.Text = EingangsrechnungResource.Eingangsrechnung_Label_EMail;
            lblKundennummer.Text = EingangsrechnungResource.Eingangsrechnung_Label_Kundennummer;
            lblLieferant.Text = EingangsrechnungResource.Eingangsrechnung_Label_Lieferant;
            lblLand.Text = EingangsrechnungResource.Eingangsrechnung_Label_Land;
            lblAdresszusatz.Text = EingangsrechnungResource.Eingangsrechnung_Label_Adresszusatz;
            lblStrasse.Text = EingangsrechnungResource.Eingangsrechnung_Label_Strasse;
            lblBundesland.Text = EingangsrechnungResource.Eingangsrechnung_Label_Bundesland;
            lblPLZ.Text = EingangsrechnungResource.Eingangsrechnung_Label_PLZ;
            btnLieferantSuchen.Text = EingangsrechnungResource.Eingangsrechnung_Button_Lieferanten_Suchen;
            lblOrt.Text = EingangsrechnungResource.Eingangsrechnung_Label_Ort;
            cylatroGroupBox6.Text = EingangsrechnungResource.Eingangsrechnung_GroupBox_Enthaltene_Bestellungen;
            btnZeigePositionen.Text = EingangsrechnungResource.Eingangsrechnung_Button_Zeige_Positionen;
            btnPositionenEntfernen.Text = EingangsrechnungResource.Eingangsrechnung_Button_Position_Entfernen;
            cylatroGroupBox2.Text = EingangsrechnungResource.Eingangsrechnung_GroupBox_Rechnungsdaten;
            lblFremdbelegnummer.Text = EingangsrechnungResource.Eingangsrechnung_Label_Fremdbelegnummer;
            lblDatum.Text = EingangsrechnungResource.Eingangsrechnung_Label_Belegdatum;
            lblEigeneRechnungsnummer.Text = EingangsrechnungResource.Eingangsrechnung_Label_Eigene_Rechnungsnummer;
            lblHinweise.Text = EingangsrechnungResource.Eingangsrechnung_Label_Hinweis;
            btnSkonto.Text = EingangsrechnungResource.Eingangsrechnung_Button_Skonto;
            tsmiNetto.Text = EingangsrechnungResource.Eingangsrechnung_ToolStripMenuItem_Netto;
            tsmiBrutto.Text = EingangsrechnungResource.Eingangsrechnung_ToolStripMenuItem_Brutto;
            cbLieferantenwaehrung.Text = EingangsrechnungResource.Eingangsrechnung_CheckBox_Lieferantenwaehrung;
            rbSkontoProzent.Text = EingangsrechnungResource.Eingangsrechnung_RadioButton_Skonto_Prozent;
            rbSkontoBetrag.Text = EingangsrechnungResource.Eingangsrechnung_RadioButton_Skonto_Betrag;
            lblZusatzkosten.Text = EingangsrechnungResource.Eingangsrechnung_Label_Zusatzkosten_Netto;
            lblBrutto.Text = EingangsrechnungResource.Eingangsrechnung_Label_Gesamt_Brutto;
            lblNetto.Text = EingangsrechnungResource.Eingangsrechnung_Label_Gesamt_Netto;
            // The format argument inserts a line break into the checkbox caption; the same is done
            // for cbNurGeliefertePositionenÜbernehmen.
            cbAutomatischVerteilen.Text = string.Format(EingangsrechnungResource.Eingangsrechnung_CheckBox_Automatisch_Verteilen_Beim_Aendern_Der_Positionen, Environment.NewLine);
            lblVerteilung.Text = EingangsrechnungResource.Eingangsrechnung_Label_Verteilung;
            btnKostenVerteilen.Text = EingangsrechnungResource.Eingangsrechnung_Button_Zusatzkosten_Verteilen;
            cbNurGeliefertePositionenÜbernehmen.Text = string.Format(EingangsrechnungResource.Eingangsrechnung_CheckBox_Gelieferte_Positionen_Uebernehmen, Environment.NewLine);
            btnBestellungSuchen.Text = EingangsrechnungResource.Eingangsrechnung_Button_Bestellung_Suchen;
            tbBestellnummer.Text = EingangsrechnungResource.Eingangsrechnung_TextBox_Bestellnummer;
            btnFreiposition.Text = EingangsrechnungResource.Eingangsrechnung_Button_Freiposition;
            // The initial value and the text get the same resource string, so the article field
            // starts out showing that value.
            tbArtikel.initialValue = EingangsrechnungResource.Eingangsrechnung_TextBox_Anfangswert;
            tbArtikel.Text = EingangsrechnungResource.Eingangsrechnung_TextBox_Anfangswert;
            btnArtikelSuchen.Text = EingangsrechnungResource.Eingangsrechnung_Button_Bestellung_Suchen;
            btnDelete.Text = EingangsrechnungResource.Eingangsrechnung_Button_Entfernen_Von_Position;
            btnFaktor.Text = EingangsrechnungResource.Eingangsrechnung_Button_Umrechnungsfaktor;
            lblZahlbarBis.Text = EingangsrechnungResource.Eingangsrechnung_Label_Zahlbar_Bis;
            lblStatus.Text = EingangsrechnungResource.Eingangsrechnung_Label_Status;
            cbKumulieren.Text = EingangsrechnungResource.Eingangsrechnung_Positionen_Zusammenfassen;
            cbFreigabe.Text = EingangsrechnungResource.Eingangsrechnung_Zur_Zahlung_Freigeben;
            tsmiOpenArtikel.Text = EingangsrechnungResource.Eingangsrechnung_ToolStripMenuItem_Artikel_Oeffnen;
            EingangsrechnungHeader.HeaderDescription = EingangsrechnungResource.Eingangsrechnung_Header_Description;
            EingangsrechnungHeader.HeaderTitle = EingangsrechnungResource.Eingangsrechnung_Header_Title;
            EingangsrechnungHeader.HotlinkTitle = EingangsrechnungResource.Eingangsrechnung_Hotlink;
            this.Text = EingangsrechnungResource.Eingangsrechnung_Form_Text;
        }

        /// <summary>
        /// Clearing first means that calling this again rebuilds the footer instead of adding more
        /// buttons. The ampersand in "&amp;Speichern" makes the S an access key.
        /// </summary>
        private void InitializeFooterButtons()
        {
            dfDialogFooter.Buttons.Clear();
            dfDialogFooter.Buttons.Add(new cylatroFooterItem()
            {
                Type = cylatroFooterType.OK,
                Name = "&Speichern"
            });

            dfDialogFooter.Buttons.Add(new cylatroFooterItem()
            {
                Type = cylatroFooterType.Cancel
            });
        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, and
        /// then passes the call on to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
