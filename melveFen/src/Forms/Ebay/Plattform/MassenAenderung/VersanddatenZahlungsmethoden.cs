/*
 * A bulk-edit dialog that collects shipping and payment settings for several eBay items and turns
 * them into SQL text that the caller runs. The constructor binds six SingleOption rows to the
 * designer controls, three domestic and then three international, and builds one payment checkbox
 * per cached payment entry. The OK handler validates the input and rebuilds lUpdateSqlsForEbayItem
 * from the radio buttons, the pickup box and the checked payments. getSqlForLinkingTables is
 * called separately and produces DELETE and INSERT statements for the option tables, using the
 * same radio state and combo selections.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Validation = melveFen.Classes.EbayHelper.Validation;
using talteNor.cylatroForm;
using privaNix;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;
using talteNor;

namespace melveFen.Forms.Ebay.Plattform.MassenAenderung
{
    public partial class VersanddatenZahlungsmethoden : talteNor.cylatroForm.cylatroForm
    {
        #region INIT
        /// <summary>
        /// Index order matters: 0 to 2 are the domestic rows and 3 to 5 the international rows, and
        /// OAllOptions and OInternatioalOptions cut the list at exactly those positions.
        /// </summary>
        private List<SingleOption> SingleOptions;
        /// <summary>
        /// Groups one service combo, its cost and additional-cost boxes and, for international
        /// rows, a country list, all bound to a single data object.
        /// </summary>
        class SingleOption
        {
            public enum ShippingType
            {
                Home,
                International
            }

            /// <summary>
            /// These control fields are assigned once in the constructor and read directly by the
            /// form's SQL and validation code.
            /// </summary>
            public cylatroListViewExFilterComboBox oServiceComboBoxForShipping;
            public cylatroTextBox oServiceFeeBox;
            public cylatroTextBox oServiceAdditionalFeeBox;
            /// <summary>
            /// Null for domestic rows; only international rows pass a list view, and only they
            /// dereference it.
            /// </summary>
            public cylatroListViewEx oShippingLocations;
            public ShippingType oDataBindingProperty;
            /// <summary>
            /// Holds the row's one bound object, created in fillControls; the SQL generator casts
            /// ActiveObject to the matching shipping option type.
            /// </summary>
            public cylatroDataBinding oDataBindingObjectForControls = new cylatroDataBinding();

            public SingleOption(cylatroListViewExFilterComboBox serviceComboBoxForShipping, cylatroTextBox serviceFeeBox, cylatroTextBox serviceAdditionalFeeBox, cylatroListViewEx oShippingLocations, ShippingType oDataBindingProperty)
            {
                this.oServiceComboBoxForShipping = serviceComboBoxForShipping;
                this.oServiceFeeBox = serviceFeeBox;
                this.oServiceAdditionalFeeBox = serviceAdditionalFeeBox;
                this.oShippingLocations = oShippingLocations;
                this.oDataBindingProperty = oDataBindingProperty;
            }

            /// <summary>
            /// Must run once before the row is used, because the bound object and the bindings only
            /// exist after this call.
            /// </summary>
            public void fillControls(VersanddatenZahlungsmethoden oParent, prireTec.classes.solsaTec.cylatroEbay_de_versandlaenderList oShippingLocationList)
            {
                // Chooses the domestic or the international service list by the row's type and
                // passes "Versandoption wählen" as one of the Init arguments.
                oServiceComboBoxForShipping.Init(oDataBindingProperty == ShippingType.Home ? ComboBoxDataSet.ComboBoxSelect.EbayShippingTypesHome : ComboBoxDataSet.ComboBoxSelect.EbayShippingTypesInternational, false, null, null, "Versandoption wählen", true, null);

                oServiceFeeBox.Validation = ValidationType.PositivDouble;
                oServiceAdditionalFeeBox.Validation = ValidationType.PositivDouble;

                // Each international row gets its own filled country list; domestic rows skip this
                // because their list view is null.
                if (oDataBindingProperty == ShippingType.International)
                    oParent.fillShippingSelectableLocations(oShippingLocations, oShippingLocationList);

                cylatroObject oObject;
                // The object type follows the row type, so the casts in getSqlForLinkingTables
                // match; any other enum value throws.
                if (oDataBindingProperty == ShippingType.Home)
                    oObject = new cylatroEbay_shippingserviceoptions() { ShippingServicePriority = 0 };
                else if (oDataBindingProperty == ShippingType.International)
                    oObject = new cylatroEbay_internationalshippingserviceoption() { ShippingServicePriority = 0 };
                else
                    throw new ArgumentException("Nicht unterstützter Enum Wert für oDataBindingProperty. (SingleOption)");

                // Bindings map the combo's selected ID and both boxes, with two decimals, onto the
                // bound object's service ID and cost fields.
                oDataBindingObjectForControls.addBoundObject(oObject);
                oDataBindingObjectForControls.bindControl(oServiceComboBoxForShipping, "ActiveObject", "ShippingServiceID", "ShippingServiceID", cylatroDataBindingControl.comboBoxMode.Simple);
                oDataBindingObjectForControls.bindControl(oServiceFeeBox, "ShippingServiceCost", 2);
                oDataBindingObjectForControls.bindControl(oServiceAdditionalFeeBox, "ShippingServiceAdditionalCost", 2);

                // Ausführen der Bindung für den Form
                oDataBindingObjectForControls.loadIntoControls();
            }

            /// <summary>
            /// SelectedIndex -1 (nothing selected) and 0 are both treated as no choice; any index
            /// from 1 upward counts as chosen.
            /// </summary>
            public bool hasChoosenOption()
            {
                return (new int[] { -1, 0 }).Contains(oServiceComboBoxForShipping.SelectedIndex) == false;
            }

            /// <summary>
            /// Returns true when the row is in use: a service is chosen, "Ohne Versand" is not
            /// checked, and the row is not an international one while "Nur Inland" is checked.
            /// Example: an international row with index 2 under "Nur Inland" gives false.
            /// </summary>
            public bool controlsEmpty(VersanddatenZahlungsmethoden parent)
            {
                return hasChoosenOption() && !parent.rWithoutShippingOptions.Checked && !(parent.rWithOwnShippingOptions.Checked && oDataBindingProperty == ShippingType.International);
            }

            /// <summary>
            /// Fee checks run only for rows in use, so entries in disabled or unchosen rows are
            /// never validated.
            /// </summary>
            public void validateBySelectedType(VersanddatenZahlungsmethoden parent) 
            {
                if (controlsEmpty(parent))
                {
                    melveFen.Classes.EbayHelper.Validation.validateNumericTextBoxBase(oServiceFeeBox, melveFen.Classes.EbayHelper.Validation.ValidationType.GreaterEqualZero, oDataBindingObjectForControls);
                    melveFen.Classes.EbayHelper.Validation.validateNumericTextBoxBase(oServiceAdditionalFeeBox, melveFen.Classes.EbayHelper.Validation.ValidationType.GreaterEqualZero, oDataBindingObjectForControls);
                }
            }
        }

        /// <summary>
        /// Static cache shared by every instance of the dialog; it is built on first access and
        /// kept afterwards.
        /// </summary>
        private static cylatroEbay_de_zahlungsmethodenList oEbayPayments;
        private static cylatroEbay_de_zahlungsmethodenList ebayPayments
        {
            get
            {
                // The list is filled once, and entries whose PaymentOption equals
                // "ExcludedPaymentOption" are removed before anything reads it.
                if (oEbayPayments == null)
                {
                    oEbayPayments = new cylatroEbay_de_zahlungsmethodenList();
                    oEbayPayments.fillWithKeysValues();
                    oEbayPayments.lObject.RemoveAll((cylatroEbay_de_zahlungsmethoden oPayment) => { return oPayment.PaymentOption == "ExcludedPaymentOption"; });
                }
                return oEbayPayments;
            }
        }

        /// <summary>
        /// Returns a new list holding the first three rows, the domestic ones.
        /// </summary>
        private List<SingleOption> OAllOptions 
        {
            get 
            {
                return SingleOptions.GetRange(0, 3);
            }
        }

        /// <summary>
        /// Returns a new list holding rows 3 to 5, the international ones; SingleOptions must have
        /// at least six entries.
        /// </summary>
        private List<SingleOption> OInternatioalOptions
        {
            get
            {
                return SingleOptions.GetRange(3, 3);
            }
        }

        /// <summary>
        /// The item key list is not read here; getSqlForLinkingTables receives the keys separately.
        /// </summary>
        public VersanddatenZahlungsmethoden(List<int> lPksEbayItem)
        {
            // Created before InitializeComponent so the field exists before any handler can run.
            lUpdateSqlsForEbayItem = new List<string>();
            InitializeComponent();

            DoubleBuffered = true;

            SingleOptions = new List<SingleOption>()
            {
                new SingleOption(oFirstServiceComboBox, oFirstServiceFeeBox, oFirstServiceAdditionalFeeBox, null, SingleOption.ShippingType.Home),
                new SingleOption(oSecondServiceComboBox, oSecondServiceFeeBox, oSecondServiceAdditionalFeeBox, null, SingleOption.ShippingType.Home),
                new SingleOption(oThirdServiceComboBox, oThirdServiceFeeBox, oThirdServiceAdditionalFeeBox, null, SingleOption.ShippingType.Home),

                new SingleOption(oServiceComboBoxForInternationalZoneShipping, oInternationalServiceFeeBox, oInternationalServiceAdditionalFeeBox, oInternationalShippingLocationsListView1, SingleOption.ShippingType.International),
                new SingleOption(oSecondInternationalServiceComboBox, oSecondInternationalServiceFeeBox, oSecondInternationalAdditionalServiceFeeBox, oShippingLocationsListView2, SingleOption.ShippingType.International),
                new SingleOption(oThirdInternationalServiceComboBox, oThirdInternationalServiceFeeBox, oThirdInternationalAdditionalServiceFeeBox, oShippingLocationsListView3, SingleOption.ShippingType.International)
            };

            // The footer's save button gets the first tab stop and becomes the form's
            // AcceptButton, so Enter triggers it.
            Button oSave = oDialogFooter.getButton(cylatroFooterType.Save);
            oSave.TabIndex = 0;
            AcceptButton = oSave;

            // The country list is loaded from the database once and handed to every list view;
            // each fill works on its own copy.
            cylatroEbay_de_versandlaenderList oShippingLocationList = new cylatroEbay_de_versandlaenderList();
            oShippingLocationList.getAllObjects();

            // Raises CheckedChanged, whose handler runs manageDispatchOptionsTabs and disables the
            // domestic, international and country controls on start.
            rWithoutShippingOptions.Checked = true;

            fillShippingSelectableLocations(oShippingLocationsListView, oShippingLocationList);
            foreach (SingleOption oSingleOption in SingleOptions)
            {
                oSingleOption.fillControls(this, oShippingLocationList);
            }

            // The designer rows are removed so that each checkbox added below gets one auto-size
            // row.
            oPaymentTableLayoutPanel.RowStyles.Clear();

            // Checkboxes are added in the same order as the ebayPayments entries;
            // getSelectedPayments and findCheckboxByText map control index to payment index and
            // depend on this.
            foreach (cylatroEbay_de_zahlungsmethoden oPayment in ebayPayments)
            {
                CheckBox oNewPaymentCheckBox = new CheckBox()
                {
                    AutoSize = true,
                    Text = oPayment.DisplayText
                };

                oPaymentTableLayoutPanel.Controls.Add(oNewPaymentCheckBox);
                oPaymentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
        }
        #endregion

        #region OK Button
        /// <summary>
        /// Wired to the footer's ClickedClose event. Collects every error message first, then sets
        /// DialogResult to Retry when the validation reports errors, otherwise OK.
        /// </summary>
        private void oOkButton_Click(object sender, EventArgs e)
        {
            Validation oValidation = new Validation();

            bool bOneShippingOptionIsSet = false;
            foreach (SingleOption oAllOption in OAllOptions)
            {
                oAllOption.validateBySelectedType(this);
                // "Chosen" here uses hasChoosenOption alone, so a selected service counts
                // regardless of the radio buttons.
                if (oAllOption.hasChoosenOption()) bOneShippingOptionIsSet = true;
            }

            // Only "Nur Inland" requires a domestic choice.
            if (rWithOwnShippingOptions.Checked && !bOneShippingOptionIsSet)
                oValidation.appendMessage("Bitte wählen Sie mindestens eine heimische Versand-Option.");

            bool bOneInternationalShippingOptionIsSet = false;
            foreach (SingleOption oInternationalOption in OInternatioalOptions)
            {
                oInternationalOption.validateBySelectedType(this);
                if (oInternationalOption.hasChoosenOption()) bOneInternationalShippingOptionIsSet = true;
            }

            if (rWithInternationalOwnShippingOptions.Checked && !bOneInternationalShippingOptionIsSet)
                oValidation.appendMessage("Bitte wählen Sie mindestens eine internationale Versand-Option.");

            // With pickup checked, it passes if any combo's display text contains "10" in any
            // case, or any combo's display text equals exactly "20".
            if (oCheckboxPickup.Checked &&
                !otherShippingOptionIsSet("10") &&
                !currentShippingOptionIsSet("20"))
            {
                oValidation.appendMessage("Bitte geben Sie eine gültige Ausdienstellzeit an.");
            }

            if (!isOneCheckboxSet())
                oValidation.appendMessage("Bitte wähen Sie min. eine Zahungsmethode aus.");

            // Looks among the payment entries, not shipping, for one whose PaymentOption contains
            // this text; an error is added only if that checkbox is checked and no shipping
            // combo's display text contains the same text.
            CheckBox oRadioNoDispatchTime = findCheckboxByText("noch nicht angegeben");
            if ((oRadioNoDispatchTime != null && oRadioNoDispatchTime.Checked && !otherShippingOptionIsSet("noch nicht angegeben")))
                oValidation.appendMessage("Ausdienstellzeit 'noch nicht angegeben' ist nicht möglich, da sie zu diesem Zeitpunkt nicht in der Datenbank existiert. Importieren Sie erst bitte fehlende Daten.");

            // The list is rebuilt even when validation fails, so after Retry it holds the values
            // of the last attempt.
            lUpdateSqlsForEbayItem.Clear();
            // Three assignment fragments: the shipping expression chosen by the radio buttons (the
            // "Inland und international" variant embeds the checked countries of
            // oShippingLocationsListView), the pickup flag as 1 or 0, and the payment list with
            // single quotes doubled.
            lUpdateSqlsForEbayItem.AddRange(new string[] 
            {
                string.Format("setShippingserviceoptionType = {0}", rWithInternationalOwnShippingOptions.Checked ? string.Format("setShippingserviceInternationaloptionType(tblebay_items.fkEbayItem, {0}) ", getLocalizedShippingOptionValues(oShippingLocationsListView)) : (rWithOwnShippingOptions.Checked) ? "setShippingserviceforGermanCalculatedType(tblebay_items.fkEbayItem)" : string.Format("setShippingserviceoptionType(tblebay_items.fkEbayItem, {0}, 'de_DE')", "NULL")),
                string.Format("pickup = {0}", oCheckboxPickup.Checked ? "1" : "0"),
                string.Format("PaymentMethods = '{0}'", getSelectedPayments().Replace("'", "''"))
            });

            // A true return from showMessageIfErrorsOccured maps to Retry, false to OK.
            DialogResult = oValidation.showMessageIfErrorsOccured() ? System.Windows.Forms.DialogResult.Retry : System.Windows.Forms.DialogResult.OK;
        }
        #endregion

        #region Eventhandling for shipping type
        /// <summary>
        /// All three radio handlers share one method, since every state change needs the same full
        /// re-evaluation.
        /// </summary>
        private void oRadiobuttonWithInternationalShippingOptions_CheckedChanged(object sender, EventArgs e)
        {
            manageDispatchOptionsTabs();
        }

        private void oRadiobuttonWithoutShippingOptions_CheckedChanged(object sender, EventArgs e)
        {
            manageDispatchOptionsTabs();
        }

        private void oRadiobuttonWithShippingOptions_CheckedChanged(object sender, EventArgs e)
        {
            manageDispatchOptionsTabs();
        }
        #endregion

        #region WithOwnShippingOptions
        /// <summary>
        /// Builds one script for all given item keys; it reads the current combo, box and radio
        /// state, so call it while the dialog's controls still hold the user's input.
        /// </summary>
        public string getSqlForLinkingTables(List<int> lPksEbayItem)
        {
            // Every existing domestic and international option row for the selected items is
            // removed first. The rows that remain are exactly the ones generated below.
            StringBuilder oSqlBuilder = new StringBuilder(string.Format("DELETE FROM xEbay_ShippingServiceOptions WHERE fkEbayItem IN ({0});DELETE FROM xEbay_InternationalShippingServiceOption WHERE fkEbayItem IN ({0});", string.Join(",", lPksEbayItem)));
            // Keys are reserved for items times rows in use. Example: 2 items with 3 domestic rows
            // in use asks for 6 keys; if the highest pk is 40, the first insert gets 41 and the
            // loop counts up to 46.
            int iShippingServiceOptionLoop = getNextPrimaryKeyForTable("xEbay_ShippingServiceOptions", lPksEbayItem.Count * OAllOptions.Count((SingleOption oAllOption) => { return oAllOption.controlsEmpty(this); }));

            foreach (int pkEbayItem in lPksEbayItem)
            {
                foreach (SingleOption oAllOption in OAllOptions)
                {
                    // Uses the same filter as the count above; if they differed, the number of
                    // inserts would not match the reserved key range.
                    if (!oAllOption.controlsEmpty(this)) continue;

                    // Values come from the bound object, which holds what loadIntoControls and the
                    // bindings mapped from the controls.
                    cylatroEbay_shippingserviceoptions oShippingOption = (cylatroEbay_shippingserviceoptions) oAllOption.oDataBindingObjectForControls.ActiveObject;
                    // Costs go through the localizer to get a float string SQL Server accepts;
                    // priority is always written as 0.
                    oSqlBuilder.Append(string.Format("INSERT INTO xEbay_ShippingServiceOptions(pk,fkEbayItem,ShippingServiceID,ShippingServiceAdditionalCost,ShippingServiceCost,ShippingServicePriority) VALUES({0}, {1}, {2},{3},{4},{5}); ", new object[] { iShippingServiceOptionLoop++, pkEbayItem, oShippingOption.ShippingServiceID, cylatroLocalizer.LocalizeToSQLServerKompatibleFloatString(oShippingOption.ShippingServiceAdditionalCost), cylatroLocalizer.LocalizeToSQLServerKompatibleFloatString(oShippingOption.ShippingServiceCost), 0 }));
                }
            }

            // A separate key range for the international table; if no row is in use the result is
            // -1, but then every insert is skipped too.
            int iInternationalShippingServiceOptionLoop = getNextPrimaryKeyForTable("xEbay_InternationalShippingServiceOption", lPksEbayItem.Count * OInternatioalOptions.Count((SingleOption oAllOption) => { return oAllOption.controlsEmpty(this); }));

            foreach (int pkEbayItem in lPksEbayItem)
            {
                foreach (SingleOption oInternationalOption in OInternatioalOptions)
                {
                    if (!oInternationalOption.controlsEmpty(this)) continue;

                    cylatroEbay_internationalshippingserviceoption oInternationalShippingServiceOption =
                        (cylatroEbay_internationalshippingserviceoption) oInternationalOption.oDataBindingObjectForControls.ActiveObject;
                    // The country string is written onto the bound object and then inserted with
                    // single quotes doubled.
                    oInternationalShippingServiceOption.ShipToLocation = getLocalizedShippingOptionValues(oInternationalOption.oShippingLocations);

                    oSqlBuilder.Append(string.Format("INSERT INTO xEbay_InternationalShippingServiceOption(pk,fkEbayItem,ShippingServiceID,ShippingServiceAdditionalCost,ShippingServiceCost,ShippingServicePriority,ShipToLocations) VALUES({0}, {1}, {2},{3},{4},{5},'{6}'); ", new object[] { iInternationalShippingServiceOptionLoop++, pkEbayItem, oInternationalShippingServiceOption.ShippingServiceID, cylatroLocalizer.LocalizeToSQLServerKompatibleFloatString(oInternationalShippingServiceOption.ShippingServiceAdditionalCost), cylatroLocalizer.LocalizeToSQLServerKompatibleFloatString(oInternationalShippingServiceOption.ShippingServiceCost), 0, oInternationalShippingServiceOption.ShipToLocation.Replace("'", "''") }));
                }
            }

            // Runs after all inserts so the stored procedure sees the new option rows.
            oSqlBuilder.Append("exec dbo.setCalculatedShippingCostInEbayItemsFromShippingServiceOptionsTableCOALESCE ;");
            return oSqlBuilder.ToString();
        }
        #endregion

        #region Misc
        /// <summary>
        /// Fills a list view with an unchecked copy of the country list, leaving the caller's list
        /// object untouched.
        /// </summary>
        private void fillShippingSelectableLocations(cylatroListViewEx oTargetListView, cylatroEbay_de_versandlaenderList oShippingLocationList)
        {
            cylatroEbay_de_versandlaenderList oClonedLocationList = new cylatroEbay_de_versandlaenderList();
            // The new list is filled through copyFrom; the unchecking below then works on that
            // list, not on the one passed in.
            oClonedLocationList.copyFrom(oShippingLocationList, false);

            oShippingLocationList = oClonedLocationList;
            foreach (cylatroEbay_de_versandlaender oLocation in oShippingLocationList)
            {
                oLocation.Checked = false;
            }

            List<cylatroListViewExHeader> oHeaders;
            oHeaders = new List<cylatroListViewExHeader>();
            // A single column, 200 wide; its header is hidden below.
            oHeaders.Add(new cylatroListViewExHeader(oHeaders.Count + 1, 0, "", "Versandländer der EU auswählen") { Size = 200 });
            oTargetListView.setListViewHeader(oHeaders);
            oTargetListView.HeaderStyle = ColumnHeaderStyle.None;
            oTargetListView.setDataObjectList<cylatroEbay_de_versandlaender>(oShippingLocationList, false);
        }

        /// <summary>
        /// Joins the ShippingLocation of each checked country, each followed by a comma. Example:
        /// two checked entries A and B give "A,B,".
        /// </summary>
        private string getLocalizedShippingOptionValues(cylatroListViewEx oShippingListView)
        {
            StringBuilder oBuilder = new StringBuilder();
            foreach (cylatroEbay_de_versandlaender cylatroEbay_de_versandlaenderIterator in oShippingListView.CheckedCYLATROObjects)
            {
                oBuilder.Append(cylatroEbay_de_versandlaenderIterator.ShippingLocation + ",");
            }

            string oLocalizedResultString = oBuilder.ToString();
            // With nothing checked the result is two double-quote characters, never an empty
            // string.
            if (String.IsNullOrEmpty(oLocalizedResultString))
                oLocalizedResultString = "\"\"";

            return oLocalizedResultString;
        }
        /// <summary>
        /// Case-insensitive substring search across all six combos' display text, ignoring the
        /// radio buttons and row types.
        /// </summary>
        private bool otherShippingOptionIsSet(string sValue)
        {
            foreach (SingleOption oAllOption in SingleOptions)
            {
                if (!String.IsNullOrEmpty(oAllOption.oServiceComboBoxForShipping.getSelectedDisplayString()) && oAllOption.oServiceComboBoxForShipping.getSelectedDisplayString().ToLower().Contains(sValue.ToLower()))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Unlike the method above, this needs an exact, case-sensitive match of the whole display
        /// text.
        /// </summary>
        private bool currentShippingOptionIsSet(string sValue)
        {
            foreach (SingleOption oAllOption in SingleOptions)
            {
                if (!String.IsNullOrEmpty(oAllOption.oServiceComboBoxForShipping.getSelectedDisplayString()) &&
                        oAllOption.oServiceComboBoxForShipping.getSelectedDisplayString() == sValue)
                    return true;
            }

            return false;
        }
        /// <summary>
        /// The three checks are independent; because the radio buttons share one group box,
        /// normally just one is checked and its block sets every control's state.
        /// </summary>
        private void manageDispatchOptionsTabs()
        {
            if(rWithoutShippingOptions.Checked)
            {
                // No shipping: the country list and both option groups are disabled.
                oShippingLocationsListView.Enabled = false;
                oDomesticShippingGroupBox.Enabled = false;
                oInternationalShippingGroupBox.Enabled = false;
            }

            if(rWithOwnShippingOptions.Checked)
            {
                // Domestic only: just the domestic group is enabled.
                oShippingLocationsListView.Enabled = false;
                oDomesticShippingGroupBox.Enabled = true;
                oInternationalShippingGroupBox.Enabled = false;
            }

            if(rWithInternationalOwnShippingOptions.Checked)
            {
                oShippingLocationsListView.Enabled = true;
                oDomesticShippingGroupBox.Enabled = true;
                oInternationalShippingGroupBox.Enabled = true;
            }
        }
        /// <summary>
        /// Assumes control index i holds the checkbox for payment i. Example: checking entries 0
        /// and 2 gives "&lt;option0&gt;,&lt;option2&gt;," with a trailing comma.
        /// </summary>
        private string getSelectedPayments()
        {
            StringBuilder oSelectedBuilder = new StringBuilder();
            for (int iPayment = 0; iPayment <= ebayPayments.getCount() - 1; iPayment++)
            {
                if (((CheckBox) this.oPaymentTableLayoutPanel.Controls[iPayment]).Checked)
                    oSelectedBuilder.Append(ebayPayments[iPayment].PaymentOption + ",");
            }
            return oSelectedBuilder.ToString();
        }
        private bool isOneCheckboxSet()
        {
            // Every control is cast to CheckBox; this holds as long as the panel contains only the
            // checkboxes added by the constructor.
            foreach (CheckBox oPaymentCheckbox in oPaymentTableLayoutPanel.Controls)
            {
                if (oPaymentCheckbox.Checked) return true;
            }

            return false;
        }
        /// <summary>
        /// Returns the checkbox of the first payment whose PaymentOption contains the text,
        /// ignoring case, or null if none matches.
        /// </summary>
        private CheckBox findCheckboxByText(string sPaymentName)
        {
            for (int iPayment = 0; iPayment <= ebayPayments.getCount() - 1; iPayment++)
            {
                if (ebayPayments[iPayment].PaymentOption.ToLower().Contains(sPaymentName.ToLower()))
                    return (CheckBox)oPaymentTableLayoutPanel.Controls[iPayment];
            }

            return null;
        }
        /// <summary>
        /// Returns -1 for a count of zero or less without querying.
        /// </summary>
        private int getNextPrimaryKeyForTable(string sTableName, int iCountOfRowsToInsert)
        {
            if(iCountOfRowsToInsert <= 0)
            {
                return -1;
            }

            cylatroObject oObject = new cylatroObject();
            // The query lists the highest existing keys plus one, highest first, and the caller
            // uses the read value as the first new key.
            oObject.fillFromDB(string.Format("SELECT TOP {1} pk + 1 AS pk FROM {0} ORDER BY pk DESC;", sTableName, iCountOfRowsToInsert), true, new pelriTix[0]);
            return oObject.getInt("pk", false);
        }
        #endregion
        /// <summary>
        /// Filled by the OK handler; the caller reads these SQL fragments after the dialog closes.
        /// </summary>
        public List<string> lUpdateSqlsForEbayItem;
    }
}
