/*
 * Reads the current value of a WinForms control and caches it in a matching property and its Valid
 * flag, choosing the target by the control's Name. For combo boxes, the selected item's text is
 * turned into a key through dbAmazonXMLTranslation.GetKey and stored only if that key is not
 * blank. Date pickers store their date as dd.MM.yyyy text, and check boxes store their Checked
 * state. A control name that no case handles throws an Exception; the combo and date validators
 * also write a Debug line first. The boolean result tells the caller whether the field now holds a
 * usable value, except for the warning combos, which return false.
 */
using System;
using System.Windows.Forms;
using prireTec.classes.solsaTecOLD;
using lormeDor;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds {
    public partial class AmazonBaseValidation {

        /// <summary>
        /// ComboBox validieren und Daten für die Attribute im Cach'e zwischenspeichen
        /// </summary> 
        bool ValidationGroup_CYLATROPfAmzBase_ComboBox(ComboBox nCombobox) {

            // With nothing selected, the method returns before the switch, so values and Valid
            // flags cached earlier are left unchanged.
            if (nCombobox.SelectedItem == null)
                return false;

            // The key is computed once before the switch for every name, including names that end
            // in the default branch and throw.
            string nValue = dbAmazonXMLTranslation.GetKey(nCombobox.SelectedItem.ToString());

            switch (nCombobox.Name) {
                case "cmb_Product_ProductIDType":
                        // Resetting first means a selection whose key is blank clears the
                        // previously cached value. For example, an item whose key is whitespace
                        // leaves ProductIDType empty and returns false.
                        ProductIDType = "";
                        ProductIDTypeValid = false;
                
                    // Both a non-negative index and a non-blank translated key are needed before
                    // the value counts as valid.
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            ProductIDType = nValue;
                            ProductIDTypeValid = true;
                        }

                    return ProductIDTypeValid;

                case "cmb_Product_ConditionType":
                        ConditionType = "";
                        ConditionTypeValid = false;
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            ConditionType = nValue;
                            ConditionTypeValid = true;
                        }
                    return ConditionTypeValid;

                case "cmb_Product_ItemDimensionLengthUnit":
                        ItemDimensionLengthUnit = "";
                        ItemDimensionLengthUnitValid = false;
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            ItemDimensionLengthUnit = nValue;
                            ItemDimensionLengthUnitValid = true;
                        }
                    return ItemDimensionLengthUnitValid;

                case "cmb_Product_ItemDimensionWidthUnit":
                        ItemDimensionWidthUnit = "";
                        ItemDimensionWidthUnitValid = false;
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            ItemDimensionWidthUnit = nValue;
                            ItemDimensionWidthUnitValid = true;
                        }
                    return ItemDimensionWidthUnitValid;

                case "cmb_Product_ItemDimensionHeightUnit":
                        ItemDimensionHeightUnit = "";
                        ItemDimensionHeightUnitValid = false;

                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            ItemDimensionHeightUnit = nValue;
                            ItemDimensionHeightUnitValid = true;
                        }
                    return ItemDimensionHeightUnitValid;

                case "cmb_Product_ItemDimensionWeightUnit":
                        ItemDimensionWeightUnit = "";
                        ItemDimensionWeightUnitValid = false;
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            ItemDimensionWeightUnit = nValue;
                            ItemDimensionWeightUnitValid = true;
                        }
                    return ItemDimensionWeightUnitValid;

                case "cmb_Product_PackageDimensionLengthUnit":
                        PackageDimensionLengthUnit = "";
                        PackageDimensionLengthUnitValid = false;
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            PackageDimensionLengthUnit = nValue;
                            PackageDimensionLengthUnitValid = true;
                        }
                    return PackageDimensionLengthUnitValid;

                case "cmb_Product_PackageDimensionWidthUnit":
                        PackageDimensionWidthUnit = "";
                        PackageDimensionWidthUnitValid = false;
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            PackageDimensionWidthUnit = nValue;
                            PackageDimensionWidthUnitValid = true;
                        }
                    return PackageDimensionWidthUnitValid;

                case "cmb_Product_PackageDimensionHeightUnit":
                        PackageDimensionHeightUnit = "";
                        PackageDimensionHeightUnitValid = false;
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            PackageDimensionHeightUnit = nValue;
                            PackageDimensionHeightUnitValid = true;
                        }
                    return PackageDimensionHeightUnitValid;

                case "cmb_Product_PackageDimensionWeightUnit":
                        // The flag is reset before the value here, the reverse of the other cases;
                        // the outcome is the same.
                        PackageDimensionWeightUnitValid = false;
                        PackageDimensionWeightUnit = "";

                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            PackageDimensionWeightUnit = nValue;
                            PackageDimensionWeightUnitValid = true;
                        }
                    return PackageDimensionWeightUnitValid;

                case "cmb_Product_PackageDimensionShippingWeightUnit":
                        PackageDimensionShippingWeightUnit = "";
                        PackageDimensionShippingWeightUnitValid = false;
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            PackageDimensionShippingWeightUnit = nValue;
                            PackageDimensionShippingWeightUnitValid = true;
                        }
                    return PackageDimensionShippingWeightUnitValid;

                // This case has no reset. A blank key keeps any earlier MSRPUnit and
                // MSRPUnitValid, and the returned flag reflects that cached state.
                case "cmb_MSRPWithTax_Currency":
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            MSRPUnit = nValue;
                            MSRPUnitValid = true;
                        }
                    return MSRPUnitValid;
                // The warning cases also skip the reset and return false even after storing a
                // value and setting CPSIWarning1Valid. Callers therefore cannot use the result to
                // tell whether a warning was set; they must read the Valid flag.
                case "cmb_Warning1":
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            CPSIWarning1 = nValue;
                            CPSIWarning1Valid = true;
                        }
                    return false;
                case "cmb_Warning2":
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            CPSIWarning2 = nValue;
                            CPSIWarning2Valid = true;
                        }
                    return false;
                case "cmb_Warning3":
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            CPSIWarning3 = nValue;
                            CPSIWarning3Valid = true;
                        }
                    return false;
                case "cmb_Warning4":
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            CPSIWarning4 = nValue;
                            CPSIWarning4Valid = true;
                        }
                    return false;
                // Same reset, store and return pattern as the product combo boxes.
                case "cmb_DisposalCondition_DeliveryChannel":
                        DeliveryChannel = "";
                        DeliveryChannelValid = false;
                    if (nCombobox.SelectedIndex > -1)
                        if (!string.IsNullOrWhiteSpace(nValue)) {
                            DeliveryChannel = nValue;
                            DeliveryChannelValid = true;
                        }
                    return DeliveryChannelValid;
                default:
                    // Every combo box routed here needs a case, because an unknown name logs its
                    // name and then aborts with an exception.
                    System.Diagnostics.Debug.WriteLine(string.Format("{0} nicht als Attribut gefunden", nCombobox.Name));
                    throw new Exception("[melveFen.Forms.Amazon.AmazonXMLFeeds.AmazonBaseValidation] ValidationGroup_CYLATROPfAmzBase_ComboBox fehlgeschlagen");
            }
        }

        /// <summary>
        /// Each known picker is stored without any range or empty check, so its Valid flag is
        /// always set to true and the method returns true.
        /// </summary>
        private bool ValidationGroup_CYLATROPfAmzBase_DateTimePicker(DateTimePicker nDateTimePicker) {
            switch (nDateTimePicker.Name) {
                case "dtp_Product_ProductLaunchDate":
                        // The dots in the custom format are literal, so the text does not depend
                        // on culture separators. The fifth day of the third month gives "05.03."
                        // followed by the four-digit year.
                        ProductLaunchDate = nDateTimePicker.Value.ToString("dd.MM.yyyy");
                        ProductLaunchDateValid = true;
                        return true;
                case "dtp_Product_DiscontinueDate":
                        DiscontinueDate = nDateTimePicker.Value.ToString("dd.MM.yyyy");
                        DiscontinueDateValid = true;
                        return true;
                case "dtp_Product_ReleaseDate":
                        ReleaseDate = nDateTimePicker.Value.ToString("dd.MM.yyyy");
                        ReleaseDateValid = true;
                        return true;
                case "dtp_Product_RebateStart":
                        RebateStart = nDateTimePicker.Value.ToString("dd.MM.yyyy");
                        RebateStartValid = true;
                        return true;
                case "dtp_Product_RebateEnd":
                        RebateEnd = nDateTimePicker.Value.ToString("dd.MM.yyyy");
                        RebateEndValid = true;
                        return true;
                default:
                    // An unknown picker name is logged and then aborts with an exception, just
                    // like the combo box validator.
                    System.Diagnostics.Debug.WriteLine(string.Format("{0} nicht als Attribut gefunden", nDateTimePicker.Name));
                    throw new Exception("[melveFen.Forms.Amazon.AmazonXMLFeeds.AmazonBaseValidation] validationgroup_jtlpfamzbase_datetimepicker fehlgeschlagen");
            }
        }

        /// <summary>
        /// Daten in den CheckBox-Cache zwischenspeichern
        /// </summary>
        bool ValidationGroup_CYLATROPfAmzBase_CheckBox(CheckBox nCheckBox) {
            // nResult stays false only when no case matched, so the check after the switch acts as
            // the default branch.
            bool nResult = false;
            switch (nCheckBox.Name) {
                case "chk_Product_SerialNumberRequired":
                    // Check boxes always produce a valid value; both checked and unchecked states
                    // are cached as true or false.
                    SerialNumberRequired = nCheckBox.Checked;
                    SerialNumberRequiredValid = true;
                    nResult = true;
                    break;  
                case "chk_Product_Prop65":
                    Prop65 = nCheckBox.Checked;
                    Prop65Valid = true;
                    nResult = true;
                    break;
                case "chk_Product_Memorabilia":
                    Memorabilia = nCheckBox.Checked;
                    MemorabiliaValid = true;
                    nResult = true;
                    break;
                case "chk_Product_Autographed":
                    Autographed = nCheckBox.Checked;
                    AutographedValid = true;
                    nResult = true;
                    break;
                case "chk_DisposalCondition_GiftWrapAvailable":
                    GiftWrapAvailable = nCheckBox.Checked;
                    // The chained assignment sets both the Valid flag and nResult to true.
                    GiftWrapAvailableValid = nResult = true;
                    break;                        
                case "chk_DisposalCondition_GiftMessageAvailable":
                    GiftMessageAvailable = nCheckBox.Checked;
                    GiftMessageAvailableValid = nResult = true;
                    break;          
                case "chk_Offer_ExcludeMe":
                    // The check box named chk_Offer_ExcludeMe feeds the DiscontinuedByManufacturer
                    // property and its flag.
                    DiscontinuedByManufacturer = nCheckBox.Checked;
                    DiscontinuedByManufacturerValid = nResult = true;
                    break;       
                case "chk_RemovalExclusions_BrowseExclusion":
                    BrowseExclusion = nCheckBox.Checked;
                    BrowseExclusionValid = nResult = true;
                    break;
                case "chk_Discovery_RecommendationExclusion":
                    RecommendationExclusion = nCheckBox.Checked;
                    RecommendationExclusionValid = nResult = true;
                    break;
            }
            // A matched check box returns true. Otherwise execution falls through to the
            // exception, so this method never returns false.
            if (nResult)
                return nResult;
            throw new Exception("[melveFen.Forms.Amazon.AmazonXMLFeeds.AmazonBaseValidation] ValidationGroup_CYLATROPfAmzBase_CheckBox fehlgeschlagen");
        }

    }
}
