/*
 * Copies the editor's inputs into the listing or template record, validates them, and writes the
 * record and its dependent rows to the database when OK is confirmed. Ok first checks that the
 * template name is unique, that variations are selected and that they are translated, and it stops
 * with a message if any check fails. In an insert mode it inserts the record early, so that
 * compatibility, shipping, description and variation rows can point at its kItem. All errors and
 * warnings go into one Validation object. ProcessValidation then either deletes an inserted record
 * again or saves every bound object and runs the follow-up steps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using CYLATRO.Database;
using CYLATRO.Wawi.Contracts;
using prireTec.classes.solsaTec;
using prireTec.Ebay.ChangeTracking;
using prireTec.Tools;
using melveFen.Classes;
using melveFen.Forms.Ebay.EbayItemForm.Resources;
using solsaTec = prireTec.classes.solsaTec;

#nullable disable
namespace melveFen.Forms.Ebay.EbayItemForm;

public partial class EbayItemForm : cylatroForm, ILocalizable
{
    // The editor's state: the listing or template, its article and variants, the account and the mode.
    private solsaTec.cylatroEbay_item oEbayItem;
    private solsaTec.jallaZa oArtikel;
    private List<solsaTec.jallaZa> lKindArtikel = new List<solsaTec.jallaZa>();
    private solsaTec.cylatroEbay_user oEbayUser;
    /// <summary>
    /// The flags on oMode pick the save path: which insert or update calls run, whether a template
    /// name is checked, and whether the record is deleted again when validation ends with None.
    /// </summary>
    private EbayHelper.Mode oMode;
    private cylatroDataBinding oDataBindingEbayItem;
    private cylatroDataBinding oDataBindingDescriptionTemplate;
    /// <summary>
    /// The validation rule for tbStartPrice when rbChinese is not checked; with rbChinese checked
    /// the rule is always GreaterEqualZero.
    /// </summary>
    private EbayHelper.Validation.ValidationType _numericValidationTypeForStartPriceWhenFixedPriceItem;
    /// <summary>
    /// Only the date part is used. Ok formats it as the ScheduleDate string, while the time comes
    /// separately from GetScheduleTime.
    /// </summary>
    private DateTime dtScheduleDateStart;
    private ToolTip _tbTitleToolTip = new ToolTip();

    /// <summary>A label's text without its last character (the colon).</summary>
    private string deleteLastCharacter(string cText)
    {
      // Null and empty text come back unchanged. Otherwise exactly one character is cut, whatever
      // it is, so "Title:" becomes "Title", and a label without a colon loses its last letter.
      return string.IsNullOrEmpty(cText) ? cText : cText.Substring(0, cText.Length - 1);
    }

    /// <summary>A label's text without its last character and without quotes.</summary>
    private string deleteLastCharacterAndQuote(string cText)
    {
      // The null-conditional passes a null label text through as null. Quotes are removed after
      // the last character is cut, so "\"Min\":" becomes "Min".
      return this.deleteLastCharacter(cText)?.Replace("\"", string.Empty);
    }

    /// <summary>
    /// Every blocking check in Ok reports through this modal dialog with an exclamation icon and a
    /// single OK button.
    /// </summary>
    private void showErrorMessage(string cMessage)
    {
      privaNix.cylatroMessageBox.Show(cMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// sendRunningListingOption is only passed on to TryVersendeLaufendesAngebot after a successful
    /// save. The rest of the method depends on the form's controls and on oMode.
    /// </summary>
    private void Ok(EbayItemForm.SendRunningListingOption sendRunningListingOption = EbayItemForm.SendRunningListingOption.None)
    {
      // While the variations list has focus, this call only moves focus to the list and then to
      // the footer panel and returns. No validation or saving happens on this call.
      if (this.lvVariations.ContainsFocus)
      {
        this.lvVariations.Focus();
        this.dialogFooterTableLayoutPanel.Focus();
      }
      else
      {
        // With this checkbox checked, every change group is recorded before the tracker is
        // blocked, so the whole listing counts as changed.
        if (this.CbKomplettesAngebotAktualisieren.Checked)
          this.ChangeTracker.AddChanges(ChangeGroupService.All);
        // From here on the tracker stays blocked. It is unblocked only around the category save,
        // the shop category save and the product image change further down, so only those steps
        // run with tracking active.
        this.ChangeTracker.Block();
        this.Cursor = Cursors.WaitCursor;
        // "V" stands for both standard template modes, "G" for the global template mode and null
        // for everything else, so the name check below runs only when a template is being saved.
        string sTemplateType = oMode.bInsertInDbVorlageStandard || oMode.bInsertInDbVorlageStandardAusGlobal ? "V" : (oMode.bInsertInDbVorlageGlobal ? "G" : (string) null);
        if (!string.IsNullOrEmpty(sTemplateType) && solsaTec.cylatroEbay_item.existsTemplateNameInDb(this.tbTemplateName.Text, sTemplateType))
        {
          this.showErrorMessage(EbayItemFormResources.EbayItemForm_Error_Vorlagenname_Existiert_Bereits);
          this.Cursor = Cursors.Default;
        }
        else if (this.oArtikel.IstVaterartikel && !this.lvVariations.CheckedCYLATROObjects.Any<prireTec.cylatroObject>())
        {
          this.showErrorMessage(EbayItemFormResources.EbayItemForm_Error_Keine_Variation_Ausgewaehlt);
          this.Cursor = Cursors.Default;
        }
        else
        {
          // Applies only when the record is tied to an article (kArtikel > 0). The
          // kEigenschaftKombi keys of the checked children must all exist in the language in
          // SpracheUsed.
          if (this.oEbayItem.kArtikel > 0 && this.oArtikel.IstVaterartikel && !this.ExistVariationsInLanguage(this.lKindArtikel.Where<solsaTec.jallaZa>((Func<solsaTec.jallaZa, bool>) (kind => kind.Checked)).Select<solsaTec.jallaZa, int>((Func<solsaTec.jallaZa, int>) (kind => kind.kEigenschaftKombi)), this.SpracheUsed.kSprache))
          {
            this.showErrorMessage(EbayItemFormResources.EbayItemForm_Error_Variation_Nicht_Uebersetzt_Worden);
            this.Cursor = Cursors.Default;
          }
          else
          {
            // The key loaded into the form is kept, because in insert mode it is overwritten and
            // is still needed as the source for copying compatibility rows.
            int kItemLoaded = this.oEbayItem.kItem;
            if (this.oMode.bInsertInDb)
            {
              // Resetting kItem to 0 makes insertInDB write a new row instead of reusing the
              // loaded key. The key read on the next line is what all dependent rows and the
              // rollback delete use.
              this.oEbayItem.kItem = 0;
              int num = (int) this.oEbayItem.insertInDB();
            }
            int kItem = this.oEbayItem.kItem;
            EbayHelper.Validation validation = new EbayHelper.Validation();
            this.oEbayItem.IstBestandReserviert = this.cbBestandReservieren.Checked;
            this.oEbayItem.nNurAnGewerbliche = this.cbNurAnGewerbliche.Checked ? 1 : 0;
            this.oEbayItem.nSendVAT = this.cbUmsatzsteuerSenden.Checked ? 1 : 0;
            // When VAT is not sent, the percentage is zeroed, so a stale value in tbVatPercent is
            // not stored with the record.
            if (this.oEbayItem.nSendVAT != 1)
              this.oEbayItem.VATPercent = 0.0;
            this.oEbayItem.bIstVerkaufsaktion = this.cbIstVerkaufsaktion.Checked ? 1 : 0;
            // Starting at once clears the whole schedule. Any other choice stores a time, and only
            // rbStartTimePlanning also sets the server-side flag and a date.
            if (this.rbStartAtOnce.Checked)
            {
              this.oEbayItem.ScheduleServerSide = "N";
              this.oEbayItem.ScheduleDate = null;
              this.oEbayItem.ScheduleTime = null;
            }
            else
              this.oEbayItem.ScheduleTime = this.GetScheduleTime();
            if (this.rbStartTimePlanning.Checked)
            {
              this.oEbayItem.ScheduleServerSide = "Y";
              // The "d" specifier with de-DE gives the pattern dd.MM.yyyy whatever the user's
              // culture is.
              this.oEbayItem.ScheduleDate = this.dtScheduleDateStart.ToString("d", (IFormatProvider) CultureInfo.GetCultureInfo("de-DE"));
            }
            // The type is read only when a strike price above 0 exists, and it is the Value of the
            // selected KeyValuePair. A price of 0 stores an empty type, so the combo box is not
            // read at all.
            this.oEbayItem.cStreichPreisTyp = this.oEbayItem.fStreichPreis > 0.0 ? ((KeyValuePair<string, string>) this.cmbStreichpreisTyp.SelectedItem).Value : string.Empty;
            // MaxQuantity is forced to 0 whenever its checkbox is off or rbChinese is checked,
            // whatever the text box holds.
            if (!this.cbMaxQuantity.Checked || this.rbChinese.Checked)
              this.oEbayItem.MaxQuantity = 0;
            this.oEbayItem.nProduktKennzeichnung = (int) this.ebayProduktkennzeichnungControl.ProduktKennzeichnungsFelder;
            this.oEbayItem.cEAN = this.ebayProduktkennzeichnungControl.EanAbweichend;
            this.oEbayItem.AngebotVorbefuellen = this.ebayProduktkennzeichnungControl.AngebotVorbefuellen;
            // The message is the label text without its colon, followed by the resource suffix, so
            // it names the field that is missing.
            if (string.IsNullOrEmpty(this.tbTitle.Text))
              validation.appendErrorMessage($"{this.deleteLastCharacter(this.lblTitle.Text)}{melveFen.Forms.Ebay.Resources.EbayResources.EbayItemForm_Ok__fehlt_}");
            EbayHelper.Validation.NumericTextBoxValidationResult formStartPrice = new EbayHelper.Validation.NumericTextBoxValidationResult(EbayHelper.Validation.ValidationResultType.Ok);
            // A record with IstVaterartikel skips this check and keeps the Ok result set above.
            // Its start price is worked out later from the variation prices.
            if (!this.oArtikel.IstVaterartikel)
              formStartPrice = validation.validateNumericTextBoxMessage(this.tbStartPrice, this.rbChinese.Checked ? EbayHelper.Validation.ValidationType.GreaterEqualZero : this._numericValidationTypeForStartPriceWhenFixedPriceItem, this.deleteLastCharacter(this.lblStartPrice.Text), this.oDataBindingEbayItem, true);
            EbayHelper.Validation.NumericTextBoxValidationResult formReservePrice = (EbayHelper.Validation.NumericTextBoxValidationResult) null;
            // The reserve price and the buy-it-now price are validated only when rbFixedPriceItem
            // is unchecked. Otherwise both results stay null and the comparisons below are
            // skipped.
            if (!this.rbFixedPriceItem.Checked)
              formReservePrice = validation.validateNumericTextBoxMessage(this.tbReservePrice, EbayHelper.Validation.ValidationType.GreaterEqualZero, this.deleteLastCharacter(this.lblReservePrice.Text), this.oDataBindingEbayItem, true);
            EbayHelper.Validation.NumericTextBoxValidationResult formBuyItNowPrice = (EbayHelper.Validation.NumericTextBoxValidationResult) null;
            if (!this.rbFixedPriceItem.Checked)
              formBuyItNowPrice = validation.validateNumericTextBoxMessage(this.tbBuyItNowPrice, EbayHelper.Validation.ValidationType.GreaterEqualZero, this.deleteLastCharacter(this.lblBuyItNowPrice.Text), this.oDataBindingEbayItem, true);
            validation.validateNumericTextBoxMessage(this.tbVatPercent, EbayHelper.Validation.ValidationType.GreaterEqualZero, this.deleteLastCharacter(this.lblVatPercent.Text), this.oDataBindingEbayItem, true);
            validation.validateNumericTextBoxMessage(this.tbStreichpreis, EbayHelper.Validation.ValidationType.GreaterEqualZero, this.deleteLastCharacter(this.lblStreichpreis.Text), this.oDataBindingEbayItem, true);
            bool flag1 = false;
            bool flag2 = false;
            // The start price is compared with the reserve price only when a reserve above 0 was
            // entered. The comparison with the buy-it-now price then runs only if this comparison
            // returned true.
            if (formReservePrice != null && formReservePrice.dValue > 0.0)
              flag1 = validation.validateNumericTextBoxCompare(formStartPrice, this.deleteLastCharacter(this.lblStartPrice.Text), formReservePrice, this.deleteLastCharacter(this.lblReservePrice.Text));
            if (flag1 || flag2)
              validation.validateNumericTextBoxCompare(formStartPrice, this.deleteLastCharacter(this.lblStartPrice.Text), formBuyItNowPrice, this.deleteLastCharacter(this.lblBuyItNowPrice.Text));
            // A positive quantity is required only for articles without IstVaterartikel and only
            // when the account has nOutOfStockControl set to 0.
            if (!this.oArtikel.IstVaterartikel && this.oEbayUser.nOutOfStockControl == 0)
              validation.validateNumericTextBoxMessage(this.tbQuantity, EbayHelper.Validation.ValidationType.GreaterZero, this.deleteLastCharacter(this.lblQuantity.Text), this.oDataBindingEbayItem, true);
            decimal result1;
            decimal result2;
            // This is a warning, not an error. With 5 available and a quantity of 8 it fires. A
            // negative available value or text that does not parse as a number skips it.
            if (this.oArtikel.Lagerartikel && !this.oArtikel.IstUeberverkaufMoeglich && decimal.TryParse(this.tbVerfuegbar.Text, out result1) && decimal.TryParse(this.tbQuantity.Text, out result2) && result2 > result1 && result1 >= 0M)
              validation.appendWarningMessage(EbayItemFormResources.EbayItemForm_Warning_Lagerartikel_Menge_Ungueltig);
            if (this.oArtikel.IstVaterartikel && this.lvVariations.CheckedCYLATROObjects.Any<prireTec.cylatroObject>())
            {
              // Runs the same check for each checked variation that is a stock article, using the
              // overfill columns. A missing value reads as 0, so an empty column never triggers
              // the warning.
              foreach (solsaTec.jallaZa variation in this.lvVariations.CheckedCYLATROObjects.OfType<prireTec.classes.solsaTec.jallaZa>().Where<prireTec.classes.solsaTec.jallaZa>((Func<prireTec.classes.solsaTec.jallaZa, bool>) (v => v.Lagerartikel && !v.IstUeberverkaufMoeglich)))
              {
                decimal decimalOrDefault1 = variation.GetDecimalOrDefault(this.cOverfillAvailable, 0.0M);
                decimal decimalOrDefault2 = variation.GetDecimalOrDefault(this.cOverfillCountToEbay, 0.0M);
                if (decimalOrDefault2 > decimalOrDefault1 && decimalOrDefault1 >= 0M)
                  validation.appendWarningMessage(string.Format(EbayItemFormResources.EbayItemForm_Warning_VarKombi_Lagerartikel_Menge_Ungueltig, (object) Environment.NewLine, (object) variation.GetStringOrDefault("NameStandardSprache", ""), (object) variation.cArtNr));
              }
            }
            // These three calls are static and take no Validation object, so they append no
            // messages here. Only the result for max quantity is used.
            EbayHelper.Validation.validateNumericTextBoxBase(this.tbLotSize, EbayHelper.Validation.ValidationType.GreaterEqualZero, this.oDataBindingEbayItem);
            EbayHelper.Validation.NumericTextBoxValidationResult boxValidationResult1 = EbayHelper.Validation.validateNumericTextBoxBase(this.tbMaxQuantity, EbayHelper.Validation.ValidationType.GreaterEqualZero, this.oDataBindingEbayItem);
            EbayHelper.Validation.validateNumericTextBoxBase(this.tbMinQuantity, EbayHelper.Validation.ValidationType.GreaterEqualZero, this.oDataBindingEbayItem);
            // Warns when max quantity parsed as exactly 0 while its checkbox is checked and
            // enabled.
            if (boxValidationResult1.eValidationResultType == EbayHelper.Validation.ValidationResultType.Ok && boxValidationResult1.dValue == 0.0 && this.cbMaxQuantity.Checked && this.cbMaxQuantity.Enabled)
              validation.appendWarningMessage(EbayItemFormResources.EbayItemForm_Warning_Menge_Automatisch_Fuellen_Angewaehlt);
            string errorMessage;
            // The start date is checked only for a planned start, and never in the mode for
            // running listings (bAngeboteLaufende). The message names the listing tab.
            if (!this.oMode.bAngeboteLaufende && this.rbStartTimePlanning.Checked && !EbayHelper.Validation.validateStartDateTime(this.GetScheduleTime(), this.dtpScheduleDate.Value, out errorMessage))
              validation.appendErrorMessage($"{errorMessage} ({this.tpListing.Text}).");
            if (string.IsNullOrEmpty(this.tbLocation.Text) || string.IsNullOrEmpty(this.tbPostalCode.Text))
              validation.appendErrorMessage(EbayItemFormResources.EbayItemForm_Error_Keine_Informationen_Zum_Standort);
            EbayHelper.Validation.NumericTextBoxValidationResult boxValidationResult2 = (EbayHelper.Validation.NumericTextBoxValidationResult) null;
            // Both best offer prices are validated only when best offer is enabled, so the min
            // result is non-null whenever the auto-accept result is.
            if (this.cbBestOfferEnabled.Checked)
              boxValidationResult2 = validation.validateNumericTextBoxMessage(this.tbBestOfferMinPrice, EbayHelper.Validation.ValidationType.GreaterEqualZero, this.deleteLastCharacterAndQuote(this.lblBestOfferMinPrice.Text), this.oDataBindingEbayItem, true);
            EbayHelper.Validation.NumericTextBoxValidationResult boxValidationResult3 = (EbayHelper.Validation.NumericTextBoxValidationResult) null;
            if (this.cbBestOfferEnabled.Checked)
              boxValidationResult3 = validation.validateNumericTextBoxMessage(this.tbBestOfferAutoAcceptPrice, EbayHelper.Validation.ValidationType.GreaterEqualZero, this.deleteLastCharacterAndQuote(this.lblBestOfferAutoAcceptPrice.Text), this.oDataBindingEbayItem, true);
            // The two prices are compared with LessThanOrEqualTo, and only when a valid
            // auto-accept price above 0 exists.
            if (boxValidationResult3 != null && boxValidationResult3.eValidationResultType == EbayHelper.Validation.ValidationResultType.Ok && boxValidationResult3.dValue > 0.0)
              validation.validateNumericTextBoxCompare(boxValidationResult2, this.deleteLastCharacterAndQuote(this.lblBestOfferMinPrice.Text), boxValidationResult3, this.deleteLastCharacterAndQuote(this.lblBestOfferAutoAcceptPrice.Text), EbayHelper.Validation.NumericInequalityType.LessThanOrEqualTo);
            // Custom category settings go into the cache only when the first category module was
            // initialized. Only the first module is validated with the IstVaterartikel flag; the
            // second always gets false.
            if (this.oEbayItemFormCategoriesModule1.bInitialized)
              this.oEbayItemFormCategoriesModule1.setCustomSettingsInCache();
            this.oEbayItemFormCategoriesModule1.validate(validation, this.oArtikel.IstVaterartikel);
            this.oEbayItemFormCategoriesModule2.validate(validation, false);
            // The category ids are saved with the tracker unblocked, so these writes are recorded
            // as changes.
            this.ChangeTracker.UnBlock();
            this.oEbayItemFormCategoriesModule1.saveCategoryId();
            this.oEbayItemFormCategoriesModule2.saveCategoryId();
            this.ChangeTracker.Block();
            // The second module's cache is saved only when the first module's saveCache returns
            // false.
            if (!this.oEbayItemFormCategoriesModule1.saveCache())
              this.oEbayItemFormCategoriesModule2.saveCache();
            // Copies compatibility rows only when a loaded record is inserted as new and the first
            // category module was never initialized. The source is the loaded key, or kTemplate
            // when a template becomes a listing.
            if (this.oMode.bInsertInDb && this.oMode.bLoadEbayItemFromDb && !this.oEbayItemFormCategoriesModule1.bInitialized)
            {
              int sourcekItem = kItemLoaded;
              if (this.oMode.bAusVorlage && this.oMode.bInsertInDbAngebot)
                sourcekItem = this.oEbayItem.kTemplate;
              cylatroEbay_itemcompatibilityList itemcompatibilityList = cylatroEbay_itemcompatibilityList.FindByItem(sourcekItem);
              // The bike list is read only when no standard compatibility rows exist, so only one
              // of the two lists is copied.
              if (itemcompatibilityList.Any<solsaTec.cylatroEbay_itemcompatibility>())
              {
                // Each copied row is pointed at the new kItem before the insert, so the source
                // item's rows stay unchanged.
                foreach (cylatroEbay_itemcompatibility itemcompatibility in (List<cylatroEbay_itemcompatibility>) itemcompatibilityList)
                  itemcompatibility.kItem = this.oEbayItem.kItem;
                int num = (int) itemcompatibilityList.insertInDB(false);
              }
              else
              {
                cylatroEbay_itemcomp_bikeList itemCompBikeList = cylatroEbay_itemcomp_bikeList.FindByItem(sourcekItem);
                if (itemCompBikeList.Any<solsaTec.cylatroEbay_itemcomp_bike>())
                {
                  foreach (cylatroEbay_itemcomp_bike itemCompBike in (List<cylatroEbay_itemcomp_bike>) itemCompBikeList)
                    itemCompBike.kItem = this.oEbayItem.kItem;
                  int num = (int) itemCompBikeList.insertInDB(false);
                }
              }
            }
            // A global option is written from the checkbox before the shop category trees save,
            // which happens with the tracker unblocked.
            prireTec.classes.GlobalOptions.EbaySortShopCategoriesAlphabetically = this.cbShopkategorienAlphabetisch.Checked;
            this.ChangeTracker.UnBlock();
            this.oTreeViewShopCategoryModule1.save();
            this.oTreeViewShopCategoryModule2.save();
            this.ChangeTracker.Block();
            // Reads the ProfileID of the selected profile in a combo box, or an empty string when
            // nothing is selected. It is used for the shipping, payment and return profiles.
            Func<ComboBox, string> func = (Func<ComboBox, string>) (comboBox =>
            {
              cylatroEbay_userprofile selectedItem = (cylatroEbay_userprofile) comboBox.SelectedItem;
              return selectedItem == null ? string.Empty : selectedItem.ProfileID;
            });
            // Any selected international service stores the location list. If only home services
            // are selected the value is null, and with none selected it is the string "None".
            this.oEbayItem.ShipToLocations = this.lInternationalShippingModules.Any<EbayItemForm.ShippingModule>((Func<EbayItemForm.ShippingModule, bool>) (shippingModule => shippingModule.shippingSelected())) ? this.getListViewsShipToLocationAsString() : (this.lHomeShippingModules.Any<EbayItemForm.ShippingModule>((Func<EbayItemForm.ShippingModule, bool>) (shippingModule => shippingModule.shippingSelected())) ? (string) null : "None");
            this.oEbayItem.IstInlandVersandkostenTabelleBenutzt = this.cbUseHomeShippingCostTable.Checked;
            // Index -1 (no selection) or 0 (the first entry) clears the discount profile and
            // unbinds the combo box from the item's data binding.
            if (new int[2]{ -1, 0 }.Contains<int>(this.cmbDiscountProfileHome.SelectedIndex))
            {
              this.oEbayItem.DiscountProfileID = null;
              this.oDataBindingEbayItem.unbindControl((Control) this.cmbDiscountProfileHome);
            }
            // Each shipping module either saves or is dropped. When saveInDb returns false, an
            // object that came from the database is deleted and its binding removed, so
            // saveObjectsInDB later skips it.
            foreach (EbayItemForm.ShippingModule shippingModule1 in this.oEncapsulator.lShippingModules)
            {
              prireTec.cylatroObject activeObject = shippingModule1.oDataBinding.ActiveObject;
              if (!shippingModule1.saveInDb(this))
              {
                if (activeObject.FilledFromDB)
                  activeObject.Delete();
                this.oDataBindingHandler.removeDataBinding(shippingModule1.oDataBinding);
              }
              else
              {
                // The service code comes from the selected entry and is written onto the row
                // below. The cast assumes the selected value object is a
                // cylatroEbay_xx_versandarten.
                string shippingService = ((solsaTec.cylatroEbay_xx_versandarten) shippingModule1.cmbShippingService.SelectedValueObject).ShippingService;
                if (activeObject is solsaTec.cylatroEbay_shippingserviceoptions)
                {
                  solsaTec.cylatroEbay_shippingserviceoptions shippingserviceoptions1 = (solsaTec.cylatroEbay_shippingserviceoptions) activeObject;
                  // When copying a global template, a copy of the row is inserted first. The
                  // active object is then pointed at the new kItem.
                  if (this.oMode.bKopiereDbVorlageGlobal)
                  {
                    solsaTec.cylatroEbay_shippingserviceoptions serviceoptions = shippingserviceoptions1.getCopy<solsaTec.cylatroEbay_shippingserviceoptions>();
                    int num1 = (int) serviceoptions.insertInDB();
                  }
                  solsaTec.cylatroEbay_shippingserviceoptions shippingserviceoptions2 = shippingserviceoptions1;
                  shippingserviceoptions2.kItem = this.oEbayItem.kItem;
                  shippingserviceoptions2.ShippingService = shippingService;
                }
                if (activeObject is solsaTec.cylatroEbay_internationalshippingserviceoption)
                {
                  solsaTec.cylatroEbay_internationalshippingserviceoption internationalshippingserviceoption1 = (solsaTec.cylatroEbay_internationalshippingserviceoption) activeObject;
                  if (this.oMode.bKopiereDbVorlageGlobal)
                  {
                    solsaTec.cylatroEbay_internationalshippingserviceoption shippingserviceoption = internationalshippingserviceoption1.getCopy<solsaTec.cylatroEbay_internationalshippingserviceoption>();
                    int num2 = (int) shippingserviceoption.insertInDB();
                  }
                  solsaTec.cylatroEbay_internationalshippingserviceoption shippingserviceoption1 = internationalshippingserviceoption1;
                  shippingserviceoption1.kItem = this.oEbayItem.kItem;
                  // International rows take their ship-to list from their own module's list view,
                  // when it has one.
                  if (shippingModule1.lvShipToLocation != null)
                    shippingserviceoption1.ShipToLocation = this.getListViewShipToLocationAsString(shippingModule1);
                  shippingserviceoption1.ShippingService = shippingService;
                }
              }
            }
            this.oEbayItem.IstInternationaleVersandkostenTabelleBenutzt = this.cbUseInternationalShippingCostTable.Checked;
            // Applies the same -1 or 0 rule as for the home discount profile.
            if (new int[2]{ -1, 0 }.Contains<int>(this.cmbDiscountProfileInternational.SelectedIndex))
            {
              this.oEbayItem.DiscountProfileIDInt = null;
              this.oDataBindingEbayItem.unbindControl((Control) this.cmbDiscountProfileInternational);
            }
            this.oEbayItem.cEbayUserProfileIdShipping = func(this.cmbRahmenbedingungVersand);
            this.oEbayItem.PaymentMethods = this.getCheckBoxesPaymentMethodsAsString();
            // In insert mode the description template is attached to the new kItem. Its key is
            // reset to 0 so that it is saved as a new row.
            if (this.oMode.bInsertInDb)
            {
              this.oEbayDescriptionTemplate.kItem = this.oEbayItem.kItem;
              this.oEbayDescriptionTemplate.kEbayBeschreibungsTemplate = 0;
            }
            // Empty instructions are stored as null on the description template and that control
            // is unbound. Non-empty text is written to both the item and the template.
            if (string.IsNullOrEmpty(this.tbPaymentInstructions.Text))
            {
              this.oEbayDescriptionTemplate.PaymentInstructions = null;
              this.oDataBindingDescriptionTemplate.unbindControl((Control) this.tbPaymentInstructions);
            }
            else
            {
              this.oEbayItem.PaymentInstructions = this.tbPaymentInstructions.Text;
              this.oEbayDescriptionTemplate.PaymentInstructions = this.tbPaymentInstructions.Text;
            }
            this.oEbayItem.cEbayUserProfileIdPayment = func(this.cmbRahmenbedingungZahlung);
            // The return settings and the return profile id come from the user control. The
            // profile id is read through the same ProfileID selector as the other profiles.
            this.oEbayItem.cRueckgabeMoeglich = this._ebayRueckgabeOptInklRahmenBdgUserControl.Akzeptiert;
            this.oEbayItem.cRueckgabefrist = this._ebayRueckgabeOptInklRahmenBdgUserControl.Frist;
            this.oEbayItem.cVersandkostenTraeger = this._ebayRueckgabeOptInklRahmenBdgUserControl.Versandkosten;
            this.oEbayItem.cEbayUserProfileIdReturn = this._ebayRueckgabeOptInklRahmenBdgUserControl.GetUserProfileId(func);
            this.oEbayItem.cInternationaleRueckgabeMoeglich = this._ebayRueckgabeOptInklRahmenBdgUserControl.InternationalAkzeptiert;
            this.oEbayItem.cInternationaleRueckgabefrist = this._ebayRueckgabeOptInklRahmenBdgUserControl.InternationaleFrist;
            this.oEbayItem.cInternationalerVersandkostenTraeger = this._ebayRueckgabeOptInklRahmenBdgUserControl.InternationaleVersandkosten;
            // The shipping modules are validated only when no shipping profile is selected.
            if (!this.bVersandProfilAusgewaehlt)
            {
              foreach (EbayItemForm.ShippingModule homeShippingModule in this.lHomeShippingModules)
                homeShippingModule.validate(this, (EbayHelper.Validation) null);
              foreach (EbayItemForm.ShippingModule internationalShippingModule in this.lInternationalShippingModules)
                internationalShippingModule.validate(this, validation);
            }
            if (!this.selectedAnyPaymentMethod())
              validation.appendErrorMessage(EbayItemFormResources.EbayItemForm_Error_Keine_Zahlungsmethode);
            if (this.selectedPaypal() && string.IsNullOrEmpty(this.tbPayPalEmail.Text))
              validation.appendErrorMessage(EbayItemFormResources.EbayItemForm_Error_PayPal_Email_Fehlt);
            // An error is reported only when no return profile is set and either no return choice
            // was made, or "ReturnsAccepted" lacks a period or a cost payer.
            if (string.IsNullOrEmpty(this.oEbayItem.cEbayUserProfileIdReturn) && (string.IsNullOrEmpty(this.oEbayItem.cRueckgabeMoeglich) || this.oEbayItem.cRueckgabeMoeglich == "ReturnsAccepted" && (string.IsNullOrEmpty(this.oEbayItem.cRueckgabefrist) || string.IsNullOrEmpty(this.oEbayItem.cVersandkostenTraeger))))
              validation.appendErrorMessage(EbayItemFormResources.EbayItemForm_Error_Rueckgabeoption_Unvollstaendig);
            if (this.oCheckedHtmlTemplate == null)
              validation.appendErrorMessage(EbayItemFormResources.EbayItemForm_Error_Keine_Designvorlage_Ausgewaehlt);
            // The HTML template tag contents are saved before ProcessValidation decides, so they
            // are written even when errors were gathered.
            this.saveHtmlTemplateTagContentsInDb();
            // Any choice other than Standard or Plus stores "Featured".
            this.oEbayItem.GalleryType = this.rbGalleryStandard.Checked ? "Gallery" : (this.rbGalleryPlus.Checked ? "Plus" : "Featured");
            if (this.oEbayItem.kArtikel > 0 && this.oArtikel.IstVaterartikel)
            {
              if (this.cmbVariations.SelectedItem != null)
                this.oEbayItem.kEigenschaft = ((cylatroEigenschaftsprache) this.cmbVariations.SelectedItem).kEigenschaft;
              foreach (solsaTec.jallaZa lKindArtikel in this.lKindArtikel)
              {
                // Each checked child needs a purchase price above 0. A missing value reads as -1
                // and so fails the check.
                if (lKindArtikel.Checked && !(lKindArtikel.GetDoubleOrDefault(this.cOverfillPriceToBuy, -1.0) > 0.0))
                  validation.appendErrorMessage(string.Format(EbayItemFormResources.EbayItemForm_Error_Muss_Groesser_0_Sein, (object) lKindArtikel.cName, (object) this.oHeaderKaufpreis.Name));
              }
              bool flag3 = false;
              bool flag4 = true;
              foreach (solsaTec.jallaZa lKindArtikel in this.lKindArtikel)
              {
                // A negative or missing strike price becomes 0. The type is cleared when the price
                // is 0 or the type is unknown, and a price above 0 without a type gets the first
                // value of dctStreichpreisTyp.
                double num4 = lKindArtikel.GetDoubleOrDefault(this.cOverfillCrossPrice, -1.0);
                if (num4 < 0.0)
                  num4 = 0.0;
                string str = lKindArtikel.GetStringOrDefault(this.cOverfillCrossPriceType, string.Empty);
                if (num4 == 0.0 || !EbayHelper.dctStreichpreisTyp.ContainsValue(str))
                  str = string.Empty;
                if (num4 > 0.0 && str.Equals(string.Empty))
                  str = EbayHelper.dctStreichpreisTyp.Values.First<string>();
                cylatroEbay_item2kombi ebayItem2kombi1 = new cylatroEbay_item2kombi();
                ebayItem2kombi1.kItem = this.oEbayItem.kItem;
                ebayItem2kombi1.kEigenschaftKombi = lKindArtikel.kEigenschaftKombi;
                ebayItem2kombi1.fPreis = lKindArtikel.GetDoubleOrDefault(this.cOverfillPriceToBuy, -1.0);
                // The int casts truncate, so 3.7 becomes 3, and a missing value is stored as -1.
                ebayItem2kombi1.fAnzahl = (double) (int) lKindArtikel.GetDecimalOrDefault(this.cOverfillCountToEbay, -1M);
                ebayItem2kombi1.fMaxAnzahl = (double) (int) lKindArtikel.GetDecimalOrDefault(this.cOverfillMaxQuantity, -1M);
                ebayItem2kombi1.fMinAnzahl = (double) (int) lKindArtikel.GetDecimalOrDefault(this.cOverfillMinQuantity, -1M);
                ebayItem2kombi1.cEAN = lKindArtikel.GetStringOrDefault(this.cOverfillEan, string.Empty);
                ebayItem2kombi1.fStreichPreis = num4;
                ebayItem2kombi1.cStreichPreisTyp = str;
                solsaTec.cylatroEbay_item2kombi ebayItem2kombi2 = ebayItem2kombi1;
                // StartPrice becomes the lowest price among checked children priced above 0. For
                // example, prices of 12.5, 9.9 and 15 give 9.9. flag4 marks the first price found.
                if (lKindArtikel.Checked && ebayItem2kombi2.fPreis > 0.0)
                {
                  if (flag4)
                  {
                    this.oEbayItem.StartPrice = ebayItem2kombi2.fPreis;
                    flag4 = false;
                  }
                  else
                    this.oEbayItem.StartPrice = Math.Min(this.oEbayItem.StartPrice, ebayItem2kombi2.fPreis);
                }
                ebayItem2kombi2.MarkAllPropertiesDirty();
                // flag5 is true when the overfill column marks the child as already stored ("1").
                // It decides between update, insert and delete below.
                bool flag5 = lKindArtikel.GetStringOrDefault(this.cOverfillChecked, (string) null) == "1";
                if (lKindArtikel.Checked)
                {
                  // Both listing and template insert modes insert every checked row. Otherwise a
                  // row already stored is updated and a new one is inserted.
                  if (this.oMode.bInsertInDbAngebot || this.oMode.bInsertInDbVorlageStandardAusGlobal)
                  {
                    int num5 = (int) ebayItem2kombi2.insertInDB();
                  }
                  else if (flag5)
                  {
                    int num6 = (int) ebayItem2kombi2.updateInDB();
                  }
                  else
                  {
                    int num7 = (int) ebayItem2kombi2.insertInDB();
                    // For running listings, the first newly added child that has eBay images for
                    // this account adds one ProductImage change. flag3 keeps it to a single
                    // change.
                    if (this.oMode.bAngeboteLaufende && !flag3 && jallaZabildplattformList.FindByParams(lKindArtikel.kArtikel, cylatroPlattform.PlattformTyp.eBay, this.oEbayUser.kEbayuser).Any<solsaTec.jallaZabildplattform>())
                    {
                      this.ChangeTracker.UnBlock();
                      this.ChangeTracker.AddChanges(ChangeGroup.ProductImage);
                      this.ChangeTracker.Block();
                      flag3 = true;
                    }
                  }
                }
                else if (flag5)
                {
                  // A child that was stored before but is now unchecked has its row deleted.
                  int num8 = (int) ebayItem2kombi2.Delete();
                }
              }
              // The text box shows the computed minimum in the current culture, so the user sees
              // the value that was stored.
              this.tbStartPrice.Text = this.oEbayItem.StartPrice.ToString((IFormatProvider) CultureInfo.CurrentCulture);
            }
            // Negotiation settings are read and saved only while the marketing tab exists and is
            // enabled. They are saved in a batch connection, and only when
            // ValidateEbayNegotiationSettings returns true.
            if (this.tc.TabPages.Contains(this.tpMarketing) && this.tpMarketing.Enabled)
            {
              this.GetEbayNegotiationSettingsFromForm();
              if (this.ValidateEbayNegotiationSettings(validation))
              {
                using (DatabaseConnection databaseConnection = DbConnectionManager.Current.GetDatabaseConnection())
                {
                  using (IDatabaseConnection inBatchConnection = databaseConnection.BeginBatch())
                    this._negotiationAutomationService.Save(this._negotiationAutomation, inBatchConnection);
                }
              }
            }
            // ProcessValidation turns the gathered errors and warnings into the dialog result.
            DialogResult dialogResult = this.ProcessValidation(validation);
            // A result of None in any insert mode removes the record created at the start, both
            // through the object and by the saved kItem key.
            if (dialogResult == DialogResult.None && (this.oMode.bInsertInDbVorlageStandard || this.oMode.bInsertInDbVorlageGlobal || this.oMode.bInsertInDb || this.oMode.bInsertInDbVorlageStandardAusGlobal || this.oMode.bInsertInDbAngebot))
            {
              int num9 = (int) this.oEbayItem.Delete();
              int num10 = cylatroEbay_item.deleteByKey(kItem);
              this.Cursor = Cursors.Default;
            }
            else
            {
              // All bound objects are saved first. DispatchTimeMax is set to 255 after this call
              // whenever a shipping profile id is present.
              this.oDataBindingHandler.saveObjectsInDB();
              if (!string.IsNullOrWhiteSpace(this.oEbayItem.cEbayUserProfileIdShipping))
                this.oEbayItem.DispatchTimeMax = 255;
              // These follow-up steps run only on this path and in this order. The dialog result
              // is set last.
              this.speicherEingabenFuerArtikelSprache();
              this.SpeichereKonformitaetsrichtlinien();
              this.TryVersendeLaufendesAngebot(validation, sendRunningListingOption);
              this.WriteEbayItemPropertyChangedLogs();
              this.DoLogging();
              this.DialogResult = dialogResult;
              this.Cursor = Cursors.Default;
            }
          }
        }
      }
    }

}
