/*
 * Handles the tax and shipping part of the Amazon offer details form. It wires the footer and
 * checkbox events, widens the tax-code dropdown to fit its entries and fills the fulfilment-switch
 * combo from the offer's stored state. It then validates the form's inputs and copies them into
 * `mAnbotExt`. `SteuerUndVersandgruppenErmitteln` shows a message and returns false at the first
 * invalid input; whatever it already wrote to `mAnbotExt` before that point stays written. When
 * the fulfilment-switch target is dirty and is not "no automatic switch", `UpdateFBMMappingInDB`
 * replaces the offer item's mapping row by deleting it and inserting a new one.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Marktplatzverwaltung.AmazonForms.Resources;
using CYLATRO.Wawi.Abrechnung.Contracts;
using CYLATRO.Wawi.Contracts;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.cylatroPass;
using prireTec.helper;
using prireTec.updater;
using cyteVo;
using lanvaFen;
using lanvaFen.Drawing;
using lanvaFen.Reflection;
using System.Data.SqlClient;

#endregion
namespace melveFen.Forms.Marktplatzverwaltung.AmazonForms
{
    public partial class AmazonAngeboteDetails : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        #region Methods: private

        
        /// <summary>
        /// Hooks the four footer buttons to their handlers. The mapping button is enabled only when
        /// an object built from the offer's seller SKU and user reports a `kUser` above zero.
        /// </summary>
        private void SetEvents()
        {
            footer.getButton(cylatroFooterType.Verwerfen).Click += new EventHandler(this.Verwerfen_Click);

            footer.getButton(cylatroFooterType.Speichern).Click += new EventHandler(this.Speichern_Click);

            var btnAmazonMapping = footer.getButton(cylatroFooterType.Edit);
            btnAmazonMapping.Enabled = new cylatroPf_amazon_angebot_mappingBase(mAnbot.cSellerSKU, mAnbot.kUser).kUser > 0;
            btnAmazonMapping.Click += new EventHandler(this.SchaltflächeAmazonApiMapping_Click);

            footer.getButton(cylatroFooterType.Speichern_OK).Click += new EventHandler(OkButton_Click);
        }
        
        /// <summary>
        /// Hooks the sale-price and availability checkboxes, the availability info icon, the
        /// price-calculation link and the B2B-price checkbox to their handlers.
        /// </summary>
        private void SetEvents2()
        {
            chkSonderpreisAktiv.CheckedChanged += new EventHandler(this.SonderpreisAktiv_Changed);

            chkVerfuegbarkeitAendern.CheckedChanged += new EventHandler(this.VerfuegbarkeitsAendern_Click);

            IconButtonVerfuegbarkeitszeitInfo.Click += new EventHandler(IconButtonVerfuegbarkeitszeitInfo_Click);

            linkAGBAmazonVerkaufspreisberechnung.LinkClicked += new LinkLabelLinkClickedEventHandler(linkAGBAmazonVerkaufspreisberechnung_LinkClicked);

            chkAmazonB2BPreisSenden.CheckedChanged += ChkAmazonB2BPreisSenden_CheckedChanged;
        }

        /// <summary>
        /// Widens the dropdown list so the longest tax-code name fits, and never narrows it below
        /// the current `DropDownWidth`. For example, with a width of 120, a longest measured name
        /// of 150 and a visible scrollbar 17 wide, the width becomes 167. Every item must be a
        /// `cylatroPf_amazon_steuercodes`, because the cast runs over all items.
        /// </summary>
        private void cmbSteuercode_DropDown(object sender, EventArgs e)
        {
            var senderComboBox = (ComboBox)sender;
            var width = senderComboBox.DropDownWidth;
            var g = senderComboBox.CreateGraphics();
            var font = senderComboBox.Font;

            // Scrollbar width is added only when the list holds more items than it shows at once.
            // With 12 items and `MaxDropDownItems` of 8 it is added; with 8 items it adds 0.
            var vertScrollBarWidth = (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;
            foreach (var steuercode in ((ComboBox)sender).Items.Cast<cylatroPf_amazon_steuercodes>())
            {
                // `MeasureString` returns a float, which the cast truncates to whole pixels.
                var newWidth = (int)g.MeasureString(steuercode.cName, font).Width
                               + vertScrollBarWidth;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            g.Dispose();
            senderComboBox.DropDownWidth = width;
        }

        /// <summary>
        /// Binds the combo to all values of `VersandDurch` and chooses the preselected entry. A
        /// stored switch target other than "no automatic switch" wins. Otherwise the entry with
        /// value 2 is chosen when the FBA record was filled from the database, and the entry with
        /// value 1 in every other case. Returns the selected item, which is null if no enum value
        /// matches.
        /// </summary>
        private EnumValue TypDesVersands()
        {
            cmbVersanddurch.DataSource = EnumReader.GetValues<cylatroPf_amazon_angebot_ext.VersandDurch>();

            if (mAnbotExt.nSwitchFulfillmentTo != cylatroPf_amazon_angebot_ext.VersandDurch.KeinAutomatischerWechsel)
            {
                // Entries are matched by their integer value, because `EnumValue.Value` is
                // converted with `Convert.ToInt32` before comparing with the stored enum.
                cmbVersanddurch.SelectedItem = ((IEnumerable<EnumValue>) cmbVersanddurch.DataSource).FirstOrDefault(ev => Convert.ToInt32(ev.Value) == (int) mAnbotExt.nSwitchFulfillmentTo);
            }
            else if(mAnbotExt.nSwitchFulfillmentTo == cylatroPf_amazon_angebot_ext.VersandDurch.KeinAutomatischerWechsel && mAnbotFBA.FilledFromDB == true)
            {
                cmbVersanddurch.SelectedItem = ((IEnumerable<EnumValue>) cmbVersanddurch.DataSource).FirstOrDefault(ev => Convert.ToInt32(ev.Value) == 2);
            }
            else
            {
                cmbVersanddurch.SelectedItem = ((IEnumerable<EnumValue>) cmbVersanddurch.DataSource).FirstOrDefault(ev => Convert.ToInt32(ev.Value) == 1);
            }
            return (EnumValue)cmbVersanddurch.SelectedItem;
        }

        /// <summary>
        /// Copies the form's tax, shipping, price, stock, processing-time, availability and
        /// sale-price inputs into `mAnbotExt` in a fixed order. Each check that fails shows its own
        /// message and returns false at once, so later sections are neither validated nor applied.
        /// Returns true only when every section has passed.
        /// </summary>
        private bool SteuerUndVersandgruppenErmitteln()
        {
            // The change flag is set only when the note text actually differs from the stored one.
            if (mAnbotExt.cConditionNote != txtConditionNote.Text)
            {
                mAnbotExt.cConditionNote = txtConditionNote.Text;
                mAnbotExt.nConditionNoteChanged = 1;
            }

            // A selected tax code and a selected shipping group are both expected here. Their
            // setters run only when the selected key differs from the stored key.
            if (mAnbotExt.kSteuercode != ((cylatroPf_amazon_steuercodes)cmbSteuercode.SelectedItem).kSteuercode)
            {
                mAnbotExt.SetSteuercode(((cylatroPf_amazon_steuercodes)cmbSteuercode.SelectedItem).kSteuercode);
            }

            if (mAnbotExt.kAmazonVersandgruppe != ((cylatroPf_amazon_versandgruppen)cmbVersandgruppe.SelectedItem).kAmazonVersandgruppe)
            {
                mAnbotExt.SetVersandgruppe((cylatroPf_amazon_versandgruppen)cmbVersandgruppe.SelectedItem);
            }

            // B2B Preis senden
            mAnbotExt.SetB2BPreisSenden(chkAmazonB2BPreisSenden.Checked, mAnbot.fPrice);
            // When the flag ends up at 1 after the B2B call, the extension price is put back to
            // the offer's own `fPrice`.
            if (mAnbotExt.nDeleteB2BPreis == 1)
            {
                mAnbotExt.fPreis = mAnbot.fPrice;
            }

            // The current fulfilment choice is compared with `mVersanddurchFirstSelection`. A
            // changed choice is rejected while price and stock changes are excluded for this
            // offer, and that rejection happens before the new switch target is written.
            var currentSelectedEnumValue = (EnumValue)cmbVersanddurch.SelectedItem;
            if (mVersanddurchFirstSelection != currentSelectedEnumValue)
            {
                if (mAnbotExt.nPreisUndBestandsaenderungenAusschliessen)
                {
                    cylatroMessageBox.ShowErrorWithCloseButton(
                        AmazonFormsResources.AmazonAngeboteDetails_MessageBox_MFNAFN_Weltweit_Aktiv,
                        AmazonFormsResources.AmazonAngeboteDetails_MessageBox_MFNAFN_Weltweit_Aktiv_Aendern);
                    return false;
                }
                // The raw enum value is written through `SetValue` by property name, which is also
                // how the dirty check below finds it.
                mAnbotExt.SetValue(nameof(mAnbotExt.nSwitchFulfillmentTo), currentSelectedEnumValue.Value);
            }

            // This reacts only when the fulfilment switch target is dirty at this point.
            if (
                mAnbotExt.GetDirtyProperties()
                    .Any(p => p.Name == nameof(mAnbotExt.nSwitchFulfillmentTo)))
            {
                // `nSonderpreisGeaendert` is set to null here, as in each later branch that
                // detects a change, alongside the matching `...Changed` flag on the form.
                mAnbotExt.SetValue(nameof(mAnbotExt.nSonderpreisGeaendert), null);
                VersendeDurchChanged = true;
                // No automatic switch has no mapping value, so the stored mapping stays.
                if (mAnbotExt.nSwitchFulfillmentTo != cylatroPf_amazon_angebot_ext.VersandDurch.KeinAutomatischerWechsel)
                {
                    UpdateFBMMappingInDB();
                }
            }

            #region Versandkosten auswerten

            // An empty shipping field clears both cost fields. A parsed value is stored as
            // `fVersandkosten` and clears the internal cost. Text that does not parse aborts with
            // an error.
            if (string.IsNullOrEmpty(txtVersand.Text))
            {
                mAnbotExt.SetValue(nameof(mAnbotExt.fVersandkosten), null);
                mAnbotExt.SetValue(nameof(mAnbotExt.fVersandkostenIntern), null);
            }
            else
            {
                var versand = 0.0;

                if (cylatroLocalizer.TryParseDouble(txtVersand.Text, out versand))
                {
                    mAnbotExt.fVersandkosten = versand;
                    mAnbotExt.SetValue(nameof(mAnbotExt.fVersandkostenIntern), null);
                }
                else
                {
                    cylatroMessageBox.Show(AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Versand_Gueltige_Zahl_Eingeben,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }

            #endregion

            #region Neuen Preis auswerten

            // An empty field leaves the price unchanged. Only values above zero are taken; for
            // example "0" parses to 0.0, fails the `> 0.0` test and shows the same error as text
            // that does not parse.
            if (!string.IsNullOrEmpty(tbxPreisNeu.Text))
            {
                var preisNeu = 0.0;
                if (cylatroLocalizer.TryParseDouble(tbxPreisNeu.Text, out preisNeu) && preisNeu > 0.0)
                {
                    if (preisNeu > 0.0)
                    {
                        mAnbotExt.fPreis = preisNeu;
                    }
                }
                else
                {
                    cylatroMessageBox.Show(AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Preis_Neu_Gueltige_Zahl_Eingeben,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }

            #endregion

            #region Max Bestand auswerten

            // A negative value is rejected. A value equal to the stored maximum changes nothing;
            // for example "5" with 5 stored sets no flag. Only a different non-negative value is
            // stored and marks the change.
            if (!string.IsNullOrEmpty(nudMaxBestand.Text))
            {
                int MaxBestand;
                if (cylatroLocalizer.TryParseInt32(nudMaxBestand.Text, out MaxBestand))
                {
                    if (MaxBestand < 0)
                    {
                        cylatroMessageBox.Show(AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Max_Bestand_Darf_Nicht_Negativ_Sein,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    else if (MaxBestand != mAnbotExt.nMaxBestand)
                    {
                        mAnbotExt.nMaxBestand = MaxBestand;
                        mAnbotExt.SetValue(nameof(mAnbotExt.nSonderpreisGeaendert), null);
                        MaxBestandChanged = true;
                    }
                }
                else
                {
                    cylatroMessageBox.Show(AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Zahl_Max_Bestand_Ungueltig,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }

            // This runs only when the field is empty while a non-zero maximum is still stored. It
            // clears the stored maximum.
            if (string.IsNullOrEmpty(nudMaxBestand.Text) && mAnbotExt.nMaxBestand != 0)
            {
                mAnbotExt.SetValue(nameof(mAnbotExt.nMaxBestand), null);
                mAnbotExt.SetValue(nameof(mAnbotExt.nSonderpreisGeaendert), null);
                MaxBestandChanged = true;
            }

            #endregion

            #region Bearbeitungszeit auswerten

            // Ist in den Einstellungen angegeben der FBM immer auf Bestand 0 setzen?
            if (mUser.nBearbeitungszeitAnpassen == miroDex.BearbeitungszeitAendernBeiBestand0.BearbeitungszeitAnpassen)
            {
                mAnbotExt.BearbeitungsZeit = string.IsNullOrEmpty(nudBearbeitungszeit.Text) ? (int?)null : (int)nudBearbeitungszeit.Value;

                if (mAnbotExt.BearbeitungsZeit != mBearbeitungsZeitFirstSelection)
                {
                    mAnbotExt.SetValue(nameof(mAnbotExt.nSonderpreisGeaendert), null);
                    BearbeitungsZeitChanged = true;
                }
            }

            #endregion Bearbeitungszeit auswerten

            #region Verfuegbarkeit auswerten

            // Only the date part is compared, so today is accepted and yesterday is rejected. The
            // stored restock date is replaced only when it differs from the picked day.
            if (chkVerfuegbarkeitAendern.Checked)
            {
                if (dateTimePickerVerfuegbarkeitDatum.Value.Date < DateTime.Now.Date)
                {
                    cylatroMessageBox.Show(AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Verfuegbarkeitsdatum_In_Vergangenheit,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else if (mAnbotExt.dRestockDate != dateTimePickerVerfuegbarkeitDatum.Value.Date)
                {
                    mAnbotExt.dRestockDate = dateTimePickerVerfuegbarkeitDatum.Value.Date;
                    mAnbotExt.SetValue(nameof(mAnbotExt.nSonderpreisGeaendert), null);
                    VerfuegbarkeitsDatumChanged = true;
                }
            }
            else if (mAnbotExt.dRestockDate != DateTime.MinValue) // Wert zurücksetzen
            {
                mAnbotExt.SetValue(nameof(mAnbotExt.dRestockDate), null);
                mAnbotExt.SetValue(nameof(mAnbotExt.nSonderpreisGeaendert), null);
                mAnbotExt.SetValue(nameof(mAnbotExt.nZurueckgesetztAutomatisch), 1);
                VerfuegbarkeitsDatumChanged = true;
            }

            #endregion VerfüGbarkeit auswerten

            #region Sonderpreis auswerten

            // The date checks run in this order, and the first one that fails decides the message.
            // Take today as day D: an end on D−1 gets the past-date message, and an end on D
            // passes that check but fails the next one, which requires an end date of D+1 or
            // later. Only after these does the end-before-start check run.
            if (chkSonderpreisAktiv.Checked)
            {
                // Anfangsdatumszeitfeld oder Enddatumzeitfeld ist leer (Null) 
                if (string.IsNullOrWhiteSpace(dateTimePickerStartzeitpunkt.Text) || string.IsNullOrWhiteSpace(dateTimePickerEndzeitpunkt.Text))
                {
                    cylatroMessageBox.ShowErrorWithCloseButton(AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Sonderpreis_Start_Enddatum_Vergeben,
                        AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Sonderpreis_BitteDatumAendern);
                    return false;
                }
                // Enddatum liegt in der Vergangenheit
                else if (dateTimePickerEndzeitpunkt.Value.Date < DateTime.Now.Date)
                {
                    cylatroMessageBox.ShowErrorWithCloseButton(AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Sonderpreis_Enddatum_Vergangenheit,
                        AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Sonderpreis_Enddatum_Vergangenheit_Aendern);
                    return false;
                }
                // Mindestens ein Tage Laufzeit muss eingehalten werden
                else if (dateTimePickerEndzeitpunkt.Value.Date < DateTime.Now.Date.AddDays(1))
                {
                    cylatroMessageBox.ShowErrorWithCloseButton(AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Sonderpreis_Enddatum_MinimumEinTagLaufzeit,
                        AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Sonderpreis_Enddatum_MinimumEinTagLaufzeit_Aendern);
                    return false;
                }
                // Das Enddatum muss größer sein als das Startdatum
                else if (dateTimePickerEndzeitpunkt.Value.Date < dateTimePickerStartzeitpunkt.Value.Date)
                {
                    cylatroMessageBox.ShowErrorWithCloseButton(AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Sonderpreis_EnddatumVorStartdatum,
                        AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Sonderpreis_BitteDatumAendern);
                    return false;
                }

                // A blank price is rejected before parsing. A price that does not parse, or is
                // zero or below, is reported with the parsed value formatted as "0.####" and the
                // offer's currency.
                if (string.IsNullOrWhiteSpace(txbSonderpreis.Text))
                {
                    cylatroMessageBox.ShowErrorWithCloseButton(AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Sonderpreis_Leer_Error,
                        AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Sonderpreis_Leer);
                    return false;
                }
                else
                {
                    var sonderpreis = 0.0;
                    if (cylatroLocalizer.TryParseDouble(txbSonderpreis.Text, out sonderpreis) && sonderpreis > 0.0)
                    {
                        mAnbotExt.fSalePrice       = sonderpreis;
                        // The start keeps the picker's full value including its time of day. The
                        // end is moved to the last second of the chosen day; for example, an end
                        // date D becomes D at 23:59:59.
                        mAnbotExt.dSaleStart       = dateTimePickerStartzeitpunkt.Value;
                        mAnbotExt.dSaleEnd         = dateTimePickerEndzeitpunkt.Value.Date.AddDays(1d).AddSeconds(-1) ;
                        // `sonderpreis_aktiv` is set to null through `SetValue` after the three
                        // sale fields are stored.
                        mAnbotExt.SetValue(nameof(mAnbotExt.sonderpreis_aktiv), null);
                    }
                    else
                    {
                        cylatroMessageBox.ShowErrorWithCloseButton(
                            string.Format(
                                AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Sonderpreis_NichtMoeglich,
                                sonderpreis.ToString("0.####", CultureInfo.CurrentCulture), mAnbot.cWaehrung),
                            AmazonFormsResources.AmazonAngeboteDetails_MessageBox_Sonderpreis_BitteSonderpreisAendern);
                        return false;
                    }
                }
            }
            else
            {
                // An unchecked sale price clears all four sale fields by setting each to null.
                mAnbotExt.SetValue(nameof(mAnbotExt.dSaleEnd), null);
                mAnbotExt.SetValue(nameof(mAnbotExt.dSaleStart), null);
                mAnbotExt.SetValue(nameof(mAnbotExt.fSalePrice), null);
                mAnbotExt.SetValue(nameof(mAnbotExt.sonderpreis_aktiv), null);
            }

            #endregion Sonderpreis auswerten

            return true;
        }

        /// <summary>
        /// Rewrites the offer item's mapping entry for `AmazonVersandkategorieKey` to match the
        /// fulfilment-switch target. It looks up the item by SKU, user and platform, chooses the
        /// mapping value and only then deletes the old row and inserts the new one.
        /// </summary>
        private void UpdateFBMMappingInDB()
        {
            var fbm = new cylatroPf_amazon_item();
            fbm.cSKU = mAnbot.cSellerSKU;
            fbm.kUser = mAnbot.kUser;
            fbm.kPlattform = mAnbot.nPlattform;

            fbm.fillByChangedProperties();

            // When the lookup leaves `kItem` at zero or below, no item matches, and the method
            // returns without touching the mapping table.
            if (fbm.kItem <= 0)
            {
                return;
            }

            var itemMapping = new cylatroPf_amazon_itemmapping();
            itemMapping.kItem = fbm.kItem;
            itemMapping.cKey = AmazonVersandkategorieKey;

            // FBM maps to `ControllingBasisValue`. FBA maps to the EU or NA value depending on
            // which platform list contains the offer's platform.
            switch (mAnbotExt.nSwitchFulfillmentTo)
            {
                case cylatroPf_amazon_angebot_ext.VersandDurch.FBM:
                    itemMapping.cValue = ControllingBasisValue;
                    break;

                case cylatroPf_amazon_angebot_ext.VersandDurch.FBA:
                    // EU
                    if (cylatroPlattform.AlleAmazonPlattformenEuropa.Cast<int>().Contains(mAnbot.nPlattform))
                    {
                        itemMapping.cValue = FBAAmzEUValue;
                    }
                    // NA
                    else if (cylatroPlattform.AlleAmazonPlattformenAmerika.Cast<int>().Contains(mAnbot.nPlattform))
                    {
                        itemMapping.cValue = FBAAmzNAValue;
                    }
                    else
                    {
                        // FBA is mapped only for European or American platforms. Any other
                        // platform throws before the old mapping row is deleted.
                        throw new NotImplementedException(@"FBA ist nur für Amazon EU und NA verfügbar, aber nicht weltweit. Kontaktieren Sie den Support.");
                    }
                    break;

                default:
                    // Any other switch value, including no automatic switch, throws here, before
                    // the delete below.
                    throw new NotImplementedException(string.Format(@"Die Versandart {0} ist noch nicht implementiert!", typeof(cylatroPf_amazon_angebot_ext.VersandDurch).Name));
            }

            // Only rows with this item's key and this `cKey` are deleted, using parameters, and
            // the new row is inserted right after. The two statements are separate calls.
            DB.executeCommandSQL(@"DELETE FROM pf_amazon_itemmapping WHERE kItem = @kItem AND cKey = @cKey",
                                 new pelriTix("@kItem", fbm.kItem),
                                 new pelriTix("@cKey", AmazonVersandkategorieKey));

            itemMapping.insertInDB();
        }

        #endregion Methods: private
    }
}
