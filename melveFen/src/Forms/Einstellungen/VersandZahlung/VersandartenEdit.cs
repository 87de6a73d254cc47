/*
 * Edits one shipping method record, oVersandart, in a dialog. One InitializeGUI overload prepares
 * a new record and the other fills every control from an existing record, loading its per-language
 * texts into lVersandartSprache. Switching cbSprache moves the name, order text and invoice text
 * between the controls and either the base record or a language entry, with
 * oZuletztGewaehlteVersandartSprache remembering which language the fields belong to. Save
 * validates the input, copies control values back, saves the record, then updates the freight,
 * interface and marketplace configurations keyed by its kVersandArt, saves each language entry and
 * closes with OK.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using talteNor.cylatroListViewEx;
using CYLATRO;
using CYLATRO.Common.Functions;
using talteNor;
using talteNor.Helpers;
using melveFen.Models.Wrapper;
using CYLATRO.Wawi.Common.Domain.Shipping;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Amazon;
using CYLATRO.Ausgabe.ViewService.Abstractions;
using CYLATRO.Wawi.License.Core.Domain.Model;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Commands;
using CYLATRO.Wawi.Retouren.Contracts.Ui.Controls;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.License.Core.Domain.Keys;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Forms.Einstellungen.VersandZahlung
{
    public partial class VersandartenEdit : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Setup for a new shipping method: the language list starts empty and the name field gets
        /// a default text. The provider-type handler is subscribed only after the binder has its
        /// DataSource, so index changes made during setup do not reach it.
        /// </summary>
        private void InitializeGUI()
        {
            this.SyncWithDebugStatus();
            this.VersandartbearbeitenHeader.Text = Resources.VersandklassenResources.VersandartenEdit_InitializeGUI_Versandart_anlegen;
            this.lVersandartSprache = new cylatroVersandartspracheList();
            this.tbName.Text = Resources.VersandklassenResources.VersandartenEdit_InitializeGUI_Neue_Versandart;
            this.oBinder.DataSource = this.oVersandart;
            this.cbVersandartTyp.SelectedIndexChanged += this.cbShippingServiceProviderTypes_SelectedIndexChanged;
        }

        /// <summary>
        /// Fills the controls from an oVersandart that must already be loaded, because its values
        /// are read straight away. Zero is rejected because a new record has to use the
        /// parameterless overload.
        /// </summary>
        private void InitializeGUI(int kVersandArt)
        {
            this.SyncWithDebugStatus();
            if (kVersandArt == 0)
                throw new cylatroListViewExConfigurationException("kVersandArt darf nicht 0 sein. Zum Anlegen einer neuen Versandart den parameterlosen Konstruktor verwenden.");
            this.VersandartbearbeitenHeader.Text = string.Format(Resources.VersandklassenResources.VersandartenEdit_InitializeGUI_Versandart__0__bearbeiten, this.oVersandart.cName);
            this.VersandartbearbeitenHeader.Description = Resources.VersandklassenResources.VersandartenEdit_InitializeGUI_Hier_können_Sie_eine_eigene_Versandart_anlegen_und_spezifische_Einstellungen_zu__Druck__Ausgaben__Versandkosten__Tracking_etc__vornehmen_;
            this.lVersandartSprache = new cylatroVersandartspracheList();
            // Loads the stored per-language texts for this record, so that language switching and
            // Save work on existing entries rather than creating duplicates.
            this.lVersandartSprache.fillListFromDBForVersandart(kVersandArt);
            this.tbName.Text = this.oVersandart.cName;
            // Amounts are shown with 4 decimals and no rounding, and weight with 2 decimals. The
            // Validating handlers reformat with the same precision, and Save parses the text back
            // with LocalizeDecimal.
            this.tbBruttopreis.Text = cylatroFormatters.LocalizerFormatWaehrungWithoutRounding((decimal)this.oVersandart.fPrice, 4);
            this.tbEinkaufspreis.Text = cylatroFormatters.LocalizerFormatWaehrungWithoutRounding((decimal)this.oVersandart.fEKPreis, 4);
            this.tbZusatzgewicht.Text = cylatroFormatters.LocalizerFormatGewicht((decimal)this.oVersandart.fZusatzGewicht, 2);
            this.tbVersandkostenFrei.Text = cylatroFormatters.LocalizerFormatWaehrungWithoutRounding((decimal)this.oVersandart.fVKFreiAB, 4);
            this.tbRechnungstext.Text = this.oVersandart.cDruckText;
            this.tbAuftragstext.Text = this.oVersandart.cAuftragsText;
            this.cbVersandMailSenden.Checked = this.oVersandart.VersandMailSenden;
            // Clamps the stored priority into -5..5 before it reaches the up-down control. For
            // example, 8 shows as 5 and -9 shows as -5. Save clamps the same way.
            this.PrioritaetUpDown.Value = Math.Max(-5, Math.Min(5, this.oVersandart.nPrioritaet));
            this.tbRegex.Text = this.oVersandart.cTrackingIDRegex;
            this.nudVonTrackingId.Value = this.oVersandart.nTrackingIDVon;
            this.nudBisTrackingId.Value = this.oVersandart.nTrackingIDBis;
            this.tbMarktplatzLieferservice.Text = this.oVersandart.cMarktplatzLieferservice;
            _cbSteuerklasseBinder.Value = this.oVersandart.kSteuerklasse;

            // The enum value is used directly as the list index. If assigning it throws, for
            // example because the index is out of range, the first entry is chosen, but only when
            // the combo box has a data source.
            try
            {
                this.cbTrackingNummerPflicht.SelectedIndex = (int)this.oVersandart.nTrackingIDEingabePflicht;
            }
            catch (Exception)
            {
                if (cbTrackingNummerPflicht.DataSource != null)
                {
                    this.cbTrackingNummerPflicht.SelectedIndex = 0;
                }
            }

            // The index is set only when a data source exists. Any exception while setting it
            // falls back to index 0.
            try
            {
                if (this.cbVerwiegepflicht.DataSource != null)
                {
                    this.cbVerwiegepflicht.SelectedIndex = (int)this.oVersandart.nVerwiegePflicht;
                }
            }
            catch (Exception)
            {
                this.cbVerwiegepflicht.SelectedIndex = 0;
            }

            // "K" ticks the credit card box and "B" ticks the account data box. Any other value
            // leaves both unticked. Save writes the same codes back, and an empty string when
            // neither box is ticked.
            var cZahlungsInfo = this.oVersandart.cZahlungsInfo;
            if (cZahlungsInfo == "K")
            {
                this.cbKreditkarte.Checked = true;
            }
            else if (cZahlungsInfo == "B")
            {
                this.cbKontoDaten.Checked = true;
            }

            // Chained assignment: the EtikettenDrucken flag ticks the print box and also enables
            // the form label, the prompt checkbox and the form combo box.
            lblFormular.Enabled = cbEtikettenRückfrage.Enabled = cmbFormular.Enabled = cbEtikettenDrucken.Checked = oVersandart.EtikettenDrucken;
            // The prompt is shown ticked only when printing is also on, matching the rule that
            // cbEtikettenDrucken_CheckedChanged enforces.
            this.cbEtikettenRückfrage.Checked = oVersandart.EtikettenStartRueckfrage && oVersandart.EtikettenDrucken;

            // Selects the form whose Id equals kEtikettenFormular. If no form matches, the current
            // selection is left as it is.
            foreach (var item in cmbFormular.Items)
            {
                if (((CYLATRO.Ausgabe.Vorlagensets.IVorlagenset)item).Id == oVersandart.kEtikettenFormular)
                {
                    cmbFormular.SelectedItem = item;
                    break;
                }
            }

            this.oBinder.DataSource = this.oVersandart;
            this.cbVersandartTyp.SelectedIndexChanged += this.cbShippingServiceProviderTypes_SelectedIndexChanged;
            
        }

        /// <summary>
        /// Makes the two payment-info checkboxes behave like radio buttons by checking the sender's
        /// Name. Ticking one unticks the other. Unticking does nothing, so both can be off, and
        /// Save then stores an empty code.
        /// </summary>
        private void ConvertCheckBoxIntoRadioButton(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            if (checkBox.Checked)
            {
                if (checkBox.Name == "cbKontoDaten")
                {
                    cbKreditkarte.Checked = false;
                }
                else if (checkBox.Name == "cbKreditkarte")
                {
                    cbKontoDaten.Checked = false;
                }
            }
        }

        #region Switching of Language
        /// <summary>
        /// Shows the texts of the selected language. The standard language reads them from
        /// oVersandart. Other languages use the lVersandartSprache entry whose kSprache equals the
        /// item's Value, parsed with int.Parse, and if no entry exists the three fields are
        /// cleared.
        /// </summary>
        private void LadeLokalisierbareWerteInGUI()
        {
            talteNor.cylatroComboBoxItemAmazon oGewaehlteVersandartSprache = (talteNor.cylatroComboBoxItemAmazon)this.cbSprache.SelectedItem;
            if (oGewaehlteVersandartSprache.Standard)
            {
                this.tbName.Text = oVersandart.cName;
                this.tbAuftragstext.Text = oVersandart.cAuftragsText;
                this.tbRechnungstext.Text = oVersandart.cDruckText;
            }
            else
            {
                cylatroVersandartsprache oVersandartSprache = null;
                foreach (var curr in lVersandartSprache)
                {
                    if (curr.kSprache == int.Parse(oGewaehlteVersandartSprache.Value))
                    {
                        oVersandartSprache = curr;
                        break;
                    }
                }
                if (oVersandartSprache != null)
                {
                    this.tbName.Text = oVersandartSprache.cName;
                    this.tbAuftragstext.Text = oVersandartSprache.cAuftragsText;
                    this.tbRechnungstext.Text = oVersandartSprache.cDruckText;
                }
                else
                {
                    this.tbName.Text = string.Empty;
                    this.tbAuftragstext.Text = string.Empty;
                    this.tbRechnungstext.Text = string.Empty;
                }
            }

        }

        /// <summary>
        /// Writes the three text fields into the storage of the language passed in. The caller must
        /// pass the language the fields were showing, not necessarily the one now selected.
        /// </summary>
        private void LadeLokalisierbareWerteAusGUI(talteNor.cylatroComboBoxItemAmazon oGewaehlteVersandartSprache)
        {
            cylatroVersandartsprache oVersandartSprache = null;
            if (oGewaehlteVersandartSprache.Standard)
            {
                // Only the name is trimmed. The order and invoice texts are stored exactly as
                // typed.
                oVersandart.cName = this.tbName.Text.Trim();
                oVersandart.cAuftragsText = this.tbAuftragstext.Text;
                oVersandart.cDruckText = this.tbRechnungstext.Text;
            }
            else
            {
                // If TryParse fails, kSprache stays 0 and the texts are stored under language 0.
                int kSprache = 0;
                int.TryParse(oGewaehlteVersandartSprache.Value, out kSprache);
                foreach (var curr in lVersandartSprache)
                {
                    if (curr.kSprache == kSprache)
                    {
                        oVersandartSprache = curr;
                        break;
                    }
                }
                //nicht vorhanden -> anlegen
                if (oVersandartSprache == null)
                {
                    oVersandartSprache = new cylatroVersandartsprache();
                    oVersandartSprache.kSprache = kSprache;
                    lVersandartSprache.Add(oVersandartSprache);
                }
                oVersandartSprache.cName = this.tbName.Text.Trim();
                oVersandartSprache.cAuftragsText = this.tbAuftragstext.Text;
                oVersandartSprache.cDruckText = this.tbRechnungstext.Text;
            }
        }
        #endregion

        #region Description of DialogFooter
        /// <summary>
        /// Checks the name, the shipping settings and the carrier codes, copies all control values
        /// into oVersandart, checks the name again and saves the record. It then updates the
        /// dependent configurations, which need kVersandArt, saves the language entries and closes.
        /// Each early return leaves the dialog open.
        /// </summary>
        private void Save(object sender, EventArgs e)
        {
            object selectedCloudMethod;
            
            // The uniqueness check uses the trimmed text box, excluding this record's own
            // kVersandArt, so the name may belong to whichever language is currently shown.
            if (!this.IsVersandartNameFree(this.tbName.Text.Trim(), this.oVersandart.kVersandArt))
            {
                _messageWindowService.ShowMessage(melveFen.Forms.Einstellungen.VersandZahlung.Resourcen.VersandArten.Versandarten_VersandartenEdit_NameVergebenError_Text,
                                                 melveFen.Forms.Einstellungen.VersandZahlung.Resourcen.VersandArten.Versandarten_VersandartenEdit_NameVergebenError_Title);
                this.tbName.Focus();

                return;
            }

            if (!this.CylatroShippingSettingsAreDone)
            {
                _messageWindowService.ShowMessage(CYLATROShipping.Resources.CYLATROShippingResources.ShippingConfiguration_VersandartenEdit_Save_ShippingConfigurationMissing_TextBox_Text,
                                                 "QuadeDor",
                                                 CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.Ok,
                                                 CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Information);
                return;
            }

            // Index 1 of the carrier code combo boxes is kept only when a custom code exists.
            // Without one, the selection falls back to index 0.
            if (string.IsNullOrEmpty(this.cEigenerAmazonCarrierCode) && this.cmbAmazonCarrierCode.SelectedIndex == 1)
            {
                this.cmbAmazonCarrierCode.SelectedIndex = 0;
            }

            if (string.IsNullOrEmpty(this.cEigenerEbayCarrierCode) && this.cmbEbayCarrierCode.SelectedIndex == 1)
            {
                this.cmbEbayCarrierCode.SelectedIndex = 0;
            }
 
            // Stores the visible texts under the current language before anything reads
            // oVersandart.cName. This ensures the empty-name check below sees the standard name.
            this.LadeLokalisierbareWerteAusGUI((talteNor.cylatroComboBoxItemAmazon)this.cbSprache.SelectedItem);
        
            // Saving always marks the record active.
            this.oVersandart.cAktiv = "Y";
            if (this.cbKreditkarte.Checked)
            {
                this.oVersandart.cZahlungsInfo = "K";
            }
            else if (this.cbKontoDaten.Checked)
            {
                this.oVersandart.cZahlungsInfo = "B";
            }
            else
            {
                this.oVersandart.cZahlungsInfo = "";
            }

            // Custom carrier codes overwrite the record only when they are non-empty. Otherwise
            // the record keeps whatever the binding set.
            if (!string.IsNullOrEmpty(this.cEigenerAmazonCarrierCode))
            {
                this.oVersandart.cAmazonCarrierCode = this.cEigenerAmazonCarrierCode;
            }
            if (!string.IsNullOrEmpty(this.cEigenerEbayCarrierCode))
            {
                this.oVersandart.cEbayCarrierCode = this.cEigenerEbayCarrierCode;
            }
            // Same -5..5 clamp as in InitializeGUI, for example 7 becomes 5.
            this.oVersandart.nPrioritaet = Math.Max(-5, Math.Min(5, (int)this.PrioritaetUpDown.Value));

            // LocalizeDecimal turns the localized text into a decimal, which is then stored as
            // double.
            this.oVersandart.fPrice = (double)cylatroLocalizer.LocalizeDecimal(this.tbBruttopreis.Text);
            this.oVersandart.fEKPreis = (double)cylatroLocalizer.LocalizeDecimal(this.tbEinkaufspreis.Text);
            this.oVersandart.fVKFreiAB = (double)cylatroLocalizer.LocalizeDecimal(this.tbVersandkostenFrei.Text);
            this.oVersandart.fZusatzGewicht = (double)cylatroLocalizer.LocalizeDecimal(this.tbZusatzgewicht.Text);
            this.oVersandart.VersandMailSenden = this.cbVersandMailSenden.Checked;
            // Both combo indexes are cast straight back to their enums, mirroring the index
            // mapping used in InitializeGUI.
            this.oVersandart.nTrackingIDEingabePflicht = (cylatroVersandartBase.TrackingIDEingabePflichtTypes)this.cbTrackingNummerPflicht.SelectedIndex;
            this.oVersandart.nVerwiegePflicht = (cylatroVersandartBase.VersandartVerwiegepflichtTypes)this.cbVerwiegepflicht.SelectedIndex;
            this.oVersandart.kSteuerklasse = _cbSteuerklasseBinder.Value;

            // The regex and ID range are copied only while the group is visible and the regex box
            // is enabled, which happens when the tracking index is 1. Otherwise the stored values
            // stay as they were.
            if (this.gbTrackingIDConfig.Visible && this.tbRegex.Enabled)
            {
                this.oVersandart.cTrackingIDRegex = this.tbRegex.Text;
                this.oVersandart.nTrackingIDVon = (int)this.nudVonTrackingId.Value;
                this.oVersandart.nTrackingIDBis = (int)this.nudBisTrackingId.Value;
            }
            // With no form selected, the form id is stored as 0.
            if (cmbFormular.SelectedItem != null)
            {
                oVersandart.kEtikettenFormular = ((CYLATRO.Ausgabe.Vorlagensets.IVorlagenset)cmbFormular.SelectedItem).Id;
            }
            else
            {
                oVersandart.kEtikettenFormular = 0;
            }
            oVersandart.EtikettenDrucken = cbEtikettenDrucken.Checked;
            oVersandart.EtikettenStartRueckfrage = cbEtikettenRückfrage.Checked;

            this.oVersandart.cMarktplatzLieferservice = this.tbMarktplatzLieferservice.Text;

            // Whitespace-only names are rejected here, after oVersandart has been changed in
            // memory but before anything is saved.
            if (String.IsNullOrWhiteSpace(this.oVersandart.cName))
            {
                _messageWindowService.ShowMessage(melveFen.Forms.Einstellungen.VersandZahlung.Resourcen.VersandArten.Versandarten_VersandartenEdit_NameError_Text,
                                                 melveFen.Forms.Einstellungen.VersandZahlung.Resourcen.VersandArten.Versandarten_VersandartenEdit_NameError_Title);
                this.tbName.Focus();
                return;
            }

            // A null selection skips both the license check and every interface-specific step
            // after the record is saved.
            EnumValue oSelectedShippingSchnittstelle = (EnumValue)cbVersandartTyp.SelectedItem;
            if (oSelectedShippingSchnittstelle is not null && oSelectedShippingSchnittstelle.Value == (int)cylatroVersandartBase.VersandSchnittstelle.VERSANDDATEN_EXPORT)
            {
                // Without a valid export license, the export and import templates are cleared and
                // the interface is set to KEINE before saving. The error box lists the license
                // errors plus one added line, and saving then continues.
                var result = _licenseServiceV2.GetLicenseByKey<FeatureShippingExportLicenseKey>();
                if (!result.IsValid())
                {
                    // Reset properties.
                    oVersandart.kVersanddatenExportVorlage = 0;
                    oVersandart.kVersanddatenImportVorlage = 0;
                    oVersandart.nVersandSchnittstelle = cylatroVersandartBase.VersandSchnittstelle.KEINE;

                    // Show error.
                    result.Errors.Add("\r\n\r\n " + Resourcen.VersandArten.Versandarten_VersandartenEdit_Save_LicenseInvalid_Message);
                    result.ShowErrorMessageBox();
                }
            }
            
            // Every step below reads oVersandart.kVersandArt, so they must run after this save.
            this.oVersandart.Save();

            // Saves or deletes the freight settings according to the freight checkbox.
            ExecuteFreightShipmentConfigCommand();

            if (oSelectedShippingSchnittstelle is not null)
            {
                cylatroVersandartBase.VersandSchnittstelle oSchnittstelle = (cylatroVersandartBase.VersandSchnittstelle)oSelectedShippingSchnittstelle.Value;

                if (oSchnittstelle == cylatroVersandartBase.VersandSchnittstelle.CLOUD)
                {

                    // A cloud interface needs a selected method. If none is selected, a message
                    // appears, the name field gets focus, and Save returns with the dialog still
                    // open.
                    selectedCloudMethod = cmbShippingCloudMethods.SelectedItem;
                    if (selectedCloudMethod == null)
                    {
                        _messageWindowService.ShowMessage(melveFen.Forms.Einstellungen.VersandZahlung.Resourcen.VersandArten.Versandarten_VersandartenEdit_ShippingCloud_BetaFeature_Error_Text,
                                                         melveFen.Forms.Einstellungen.VersandZahlung.Resourcen.VersandArten.Versandarten_VersandartenEdit_NameError_Title);
                        this.tbName.Focus();

                        return;
                    }

                    // The async service call runs on the thread pool and is waited for
                    // synchronously, so the method is stored before Save continues. Exceptions
                    // surface through GetResult.
                    Task.Run(() => _shippingCloudMethodsService.SaveSelectedShippingMethodAsync(selectedCloudMethod.ToString(), this.oVersandart.kVersandArt))
                    .GetAwaiter()
                    .GetResult();
                }

                // For JTLSHIPPING, the configuration model is updated with the current name and
                // record and then stored. For any other interface, the stored interface
                // configuration for this shipping method is deleted.
                if (oSchnittstelle == cylatroVersandartBase.VersandSchnittstelle.JTLSHIPPING)
                {
                    this._cylatroShippingConfigurationModel.VersandartName = this.oVersandart.cName;
                    this._cylatroShippingConfigurationModel.UpdateVersandArt(this.oVersandart);
                    this._shippingConfigurationModelRepository.Save(this._cylatroShippingConfigurationModel);
                }
                else
                {
                    //Wenn eine Schnittstelle ausgewählt wird, für die kein CYLATRO-Shipping konfiguriert wurde, Eintrag entfernen.
                    cylatroVersandschnittstellenkonfigurationList.DeleteBykVersandart(this.oVersandart.kVersandArt);
                }

                // With the AmazonPrime flag set, the marketplace model is configured and saved.
                // The seller-fulfilled prime configuration is pointed at this record only for
                // VERSAND_ONLINE_BY_AMAZON or STANDARD.
                if (oVersandart.AmazonPrime)
                {
                    ConfigureForAmazonPrime();
                    _amazonShippingConfigurationModel.VersandartName = oVersandart.cName;
                    _amazonShippingConfigurationModel.UpdateVersandArt(oVersandart);
                    _amazonRepository.Save(_amazonShippingConfigurationModel);

                    if (oVersandart.nVersandSchnittstelle == cylatroVersandartBase.VersandSchnittstelle.VERSAND_ONLINE_BY_AMAZON || oVersandart.nVersandSchnittstelle == cylatroVersandartBase.VersandSchnittstelle.STANDARD)
                    {
                        _sellerFulfilledPrimeShippingConfiguration.ShippingConfigurationModel.SellerFulfilledPrimeConfigurationModel.ShippingMethodId = oVersandart.kVersandArt;
                        _sellerFulfilledPrimeShippingConfiguration.Save();
                    }
                }
                //Wenn eine Schnittstelle ausgewählt wird, für die kein Amazon konfiguriert wurde, Eintrag entfernen.
                else if (_amazonShippingConfigurationModel != null)
                {
                    // Without the flag, an existing marketplace model is deleted. The
                    // seller-fulfilled prime configuration is deleted only when the interface is
                    // VERSAND_ONLINE_BY_AMAZON.
                    _amazonRepository.Delete(_amazonShippingConfigurationModel);
                    if (oVersandart.nVersandSchnittstelle == cylatroVersandartBase.VersandSchnittstelle.VERSAND_ONLINE_BY_AMAZON)
                    {
                        _sellerFulfilledPrimeShippingConfiguration.Delete();
                    }
                }
                
            }

            // Each language entry, including those just created by LadeLokalisierbareWerteAusGUI,
            // is linked to this record's id and saved.
            foreach (cylatroVersandartsprache curr in lVersandartSprache)
            {
                curr.kVersandart = oVersandart.kVersandArt;
                curr.Save();
            }

            // OK is returned only after every save step has finished.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Saves or deletes the freight shipment settings of the shipping method.
        /// </summary>
        private void ExecuteFreightShipmentConfigCommand()
        {
            // The key is built from the id of the record that was just saved.
            VersandartKey key = new VersandartKey(oVersandart.kVersandArt);

            // A ticked freight checkbox saves _freightShipmentConfig under the key, and an
            // unticked one deletes any stored configuration. Both commands are waited for
            // synchronously.
            if (cbEnableFreightShipment.Checked == true)
            {
                SaveFreightShipmentConfigCommand config = new SaveFreightShipmentConfigCommand(key, _freightShipmentConfig);

                Task.Run(() => _commandsMediator.RunAsync(config)).GetAwaiter().GetResult();
            }
            else
            {
                DeleteFreightShipmentConfigCommand config = new DeleteFreightShipmentConfigCommand(key);

                Task.Run(() => _commandsMediator.RunAsync(config)).GetAwaiter().GetResult();
            }
        }

        private void cylatroDialogFooter1_ClickedCancel(object sender, EventArgs e)
        {
            // Cancel closes with Abort and runs none of the save steps.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }
        #endregion

        #region Reaktionen auf sonstige Benutzerinteraktionen
        /// <summary>
        /// Remembers the language whose texts are currently in the fields. It stays null until the
        /// first selection change.
        /// </summary>
        private talteNor.cylatroComboBoxItemAmazon oZuletztGewaehlteVersandartSprache = null;

        /// <summary>
        /// Swaps the localized texts when the language changes. For example, going from the
        /// standard language to language 2 stores the fields into oVersandart, then shows the entry
        /// for language 2, or blanks if there is none.
        /// </summary>
        private void cbSprache_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            //Falls das SelectedIndexChanged Target von einem InitializeGUI-Event getriggert wurde, ignorieren.
            if (this.oZuletztGewaehlteVersandartSprache == null)
            {
                // The first event only records the selection and swaps no texts, because the
                // fields were already filled by InitializeGUI.
                this.oZuletztGewaehlteVersandartSprache = (talteNor.cylatroComboBoxItemAmazon)this.cbSprache.SelectedItem;
            }
            else
            {
                // Saving under the previous language must come before loading the new one,
                // otherwise the typed texts would be overwritten and lost.
                this.LadeLokalisierbareWerteAusGUI(this.oZuletztGewaehlteVersandartSprache);
                this.LadeLokalisierbareWerteInGUI();
                this.oZuletztGewaehlteVersandartSprache = (talteNor.cylatroComboBoxItemAmazon)this.cbSprache.SelectedItem;
                // The details group can be edited only while the standard language is selected.
                this.cylatroGbDetails.Enabled = this.oZuletztGewaehlteVersandartSprache.Standard;
            }
        }

        private void cbTrackingNummerPflicht_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bei einer selbstgewählten Versandart können Regex-Einstellungen geändert werden. Bei einer
            // vorgeschlagenen Auswahl, sind die Einstellungen vorgegeben und können nicht verändert werden.
            if (this.cbTrackingNummerPflicht.SelectedIndex != 1)
            {
                this.tbRegex.Enabled = false;
                this.nudVonTrackingId.Enabled = false;
                this.nudBisTrackingId.Enabled = false;
            }
            else
            {
                this.tbRegex.Enabled = true;
                this.nudVonTrackingId.Enabled = true;
                this.nudBisTrackingId.Enabled = true;
            }
        }

        /// <summary>
        /// Reformats the entry to 4 decimals without rounding. Like the other Validating handlers
        /// it never sets e.Cancel, so leaving the field is never blocked.
        /// </summary>
        private void tbBruttopreis_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.tbBruttopreis.Text = cylatroFormatters.LocalizerReparseWaehrungWithoutRounding(this.tbBruttopreis.Text, 4);
        }

        private void tbEinkaufspreis_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.tbEinkaufspreis.Text = cylatroFormatters.LocalizerReparseWaehrungWithoutRounding(this.tbEinkaufspreis.Text, 4);
        }

        private void tbZusatzgewicht_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Weight is reformatted with 2 decimals, the same precision used when the form is
            // filled.
            this.tbZusatzgewicht.Text = cylatroFormatters.LocalizerReparseGewicht(this.tbZusatzgewicht.Text, 2);
        }

        private void tbVersandkostenFrei_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.tbVersandkostenFrei.Text = cylatroFormatters.LocalizerReparseWaehrungWithoutRounding(this.tbVersandkostenFrei.Text, 4);
        }

        /// <summary>
        /// Keeps the label, the prompt and the form combo box enabled together with printing.
        /// Unticking printing also unticks the prompt, so the prompt is never saved as on without
        /// printing.
        /// </summary>
        private void cbEtikettenDrucken_CheckedChanged(object sender, EventArgs e)
        {
            lblFormular.Enabled = cbEtikettenRückfrage.Enabled = cmbFormular.Enabled = cbEtikettenDrucken.Checked;
            if (!cbEtikettenDrucken.Checked)
            {
                cbEtikettenRückfrage.Checked = false;
            }
        }
        #endregion
    }
}
