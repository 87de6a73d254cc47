/*
 * Builds the WinForms editor controls for clothing-and-accessories product properties and writes
 * edited values back into the product object held in AmazonClassSave.AmazonClass. GenerateControl
 * maps a full control name to one of the AmazonBaseControlCreator builders. The three Push methods
 * take an edited control, strip the first two characters of its name to get a key, and assign the
 * value into the VariationData or ClassificationData of that object. The Push methods cast
 * AmazonClassSave.AmazonClass to ClothingAccessories, so a different product type must not be
 * loaded while they run, or the cast throws InvalidCastException.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using melveFen.Classes.plattformen.AmazonFeeds.Products.ClothingAccessories;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonControlGeneratorClasses
{
    /// <summary>
    /// Stateless helper: every member is static, and all product state is read from and written to
    /// AmazonClassSave.AmazonClass.
    /// </summary>
    internal static class ClothingAccessoiresGenerator
    {
        #region Generate

        /// <summary>
        /// Returns the control for cName, or an empty placeholder Control when the name is not
        /// listed; info is passed unchanged to the builder that is chosen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Control GenerateControl(string cName, PropertyInfo info)
        {
            // Fallback result for unmatched names: a bare Control with no children. Each matching
            // case returns its own builder result instead.
            Control control = new Control();

            // Matches on the full name, including its prefix, for example "ctl_ClothingSleeveType"
            // or "cbx_ClothingIsStainResistant".
            switch (cName)
            {
                #region enumeration

                // These properties are built as enum panels. PushComboBoxValue later stores
                // sleeve, control and closure type as the selected item's text rather than as an
                // enum value.
                case "ctl_ClothingSleeveType":
                case "ctl_ClothingControlType":
                case "ctl_ClothingClosureType":
                case "ctl_ClothingWaistSizeUnitOfMeasure":
                    return AmazonBaseControlCreator.CreatePanelForEnum(cName, info);

                #endregion enumeration

                #region string

                // Plain single-value text properties all share the same panel builder.
                case "ctl_ClothingStyleName":
                case "ctl_ClothingNumberOfPieces":
                case "ctl_ClothingCollarType":
                case "ctl_ClothingSleeveDescription":
                case "ctl_ClothingCuffDescription":
                case "ctl_ClothingPocketDescription":
                case "ctl_ClothingFrontPleatType":
                case "ctl_ClothingTopStyle":
                case "ctl_ClothingBottomStyle":
                case "ctl_ClothingSizeMap":
                case "ctl_ClothingNeckStyle":
                case "ctl_MaterialCompositionOfTheBraProduct":
                case "ctl_UnderwireType":
                case "ctl_ClothingShoeWidth":
                case "ctl_ClothingRiseStyle":
                case "ctl_ClothingLegStyle":
                case "ctl_ClothingBeltStyle":
                case "ctl_ClothingStrapType":
                case "ctl_ClothingToeStyle":
                case "ctl_ClothingSpecialSizeType":
                case "ctl_ClothingTheme":
                case "ctl_ClothingUpperBodyCharacters":
                case "ctl_ClothingLaptopCapacity":
                case "ctl_ClothingWheelType":
                // The waist, inseam and sleeve "_Value" names get a plain string panel here, while
                // the neck, chest, leg diameter and rise values further down get a dimension group
                // box.
                case "ctl_ClothingWaistSize_Value":
                case "ctl_ClothingInseamLength_Value":
                case "ctl_ClothingSleeveLength_Value":
                    return AmazonBaseControlCreator.CreatePanelForString(cName, info);

                // Both pairs below call the same builder and differ only in the integer passed as
                // the third argument: 2 for material composition and fabric type, 4 for special
                // feature and occasion type.
                case "ctl_ClothingMaterialComposition":
                case "ctl_ClothingFabricType":
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info, 2);
                case "ctl_ClothingSpecialFeature":
                case "ctl_ClothingOccasionType":
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info, 4);

                // Dimension group boxes for measurements whose numeric value and unit of measure
                // are edited separately; PushTextBoxValue parses the value and PushComboBoxValue
                // sets the unit.
                case "ctl_ClothingNeckSize_Value":
                case "ctl_ClothingChestSize_Value":
                case "ctl_ClothingLegDiameter_Value":
                case "ctl_ClothingItemRise_Value":
                    return AmazonBaseControlCreator.CreateGroupBoxForDimension(cName, info);

                // The only name in this switch with the "cbx_" prefix; it is built as a check box.
                case "cbx_ClothingIsStainResistant":
                    return AmazonBaseControlCreator.CreateCheckBox(cName, info);

                #endregion string
            }

            // Names ending in "_Value" that reach this point return the empty control without a
            // log line. For example, "ctl_ClothingFoo_Value" is silent, while "ctl_ClothingFoo" is
            // logged. Debug.WriteLine is conditional on DEBUG, so release builds log nothing.
            if (!cName.EndsWith("_Value"))
            {
                System.Diagnostics.Debug.WriteLine(string.Format("Control {0} in Classes.Plattformen.AmazonFeeds.Products.ClothingAccessories nicht gefunden.", cName));
            }

            return control;
        }

        #endregion Generate

        /// <summary>
        /// Check box handler: sender must be a CheckBox, or the cast throws InvalidCastException.
        /// The key is the check box name without its first two characters, and case labels match
        /// only when that remainder is exactly the key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PushCheckBoxValue(object sender, EventArgs e)
        {
            CheckBox cbx = (CheckBox)sender;
            string Wert = cbx.Name.Substring(2);

            // Fetched before the switch, so the cast to ClothingAccessories runs even when the
            // name then matches no case.
            ClothingAccessoriesClassificationData classification = ((ClothingAccessories)AmazonClassSave.AmazonClass).ClassificationData;

            switch (Wert)
            {
                case "ClothingIsStainResistant":
                    classification.IsStainResistant = cbx.Checked;
                    // The Specified flag is set together with the value, following the
                    // XmlSerializer convention that leaves out a value-type element whose
                    // Specified flag is false. Because the flag is set to true, an unchecked box
                    // is still written, as false.
                    classification.IsStainResistantSpecified = true;
                    break;

                // An unknown name only shows an informational message box; no data is changed.
                default:
                    privaNix.cylatroMessageBox.Show("CheckBox " + AmazonClassSave.AmazonClass.ToString() +
                        " Name wurde nicht gefunden.\nSuchanfrage in Funktion:\n" + cbx.Name.Substring(2) + "\nWurde nicht in PushValue gefunden.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    break;
            }

            // Returns true on every path, including the unmatched default case.
            return true;
        }

        /// <summary>
        /// Combo box handler: sender must be a ComboBox with a selected item. For the enum-typed
        /// targets, the selected item's ToString() must equal a member name of the target enum,
        /// because Enum.Parse is case-sensitive here and throws ArgumentException otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PushComboBoxValue(object sender, EventArgs e)
        {
            ComboBox cbx = (ComboBox)sender;
            _ = cbx.Parent.Name;

            // Same key rule as the check box handler: the name minus its first two characters.
            string Wert = ((ComboBox)sender).Name.Substring(2);

            // Both sections are read up front because the cases below write to either one.
            ClothingAccessoriesVariationData variationdata = ((ClothingAccessories)AmazonClassSave.AmazonClass).VariationData;
            ClothingAccessoriesClassificationData classification = ((ClothingAccessories)AmazonClassSave.AmazonClass).ClassificationData;

            switch (Wert)
            {
                case "ClothingVariationDataParentage":
                    // Parentage and variation theme set their Specified flag before the enum value
                    // is parsed and assigned.
                    variationdata.ParentageSpecified = true;
                    variationdata.Parentage = (ClothingAccessoriesVariationDataParentage)Enum.Parse(typeof(ClothingAccessoriesVariationDataParentage), cbx.SelectedItem.ToString());
                    break;

                case "ClothingVariationDataVariationTheme":
                    variationdata.VariationThemeSpecified = true;
                    variationdata.VariationTheme = (ClothingAccessoriesVariationDataVariationTheme)Enum.Parse(typeof(ClothingAccessoriesVariationDataVariationTheme), cbx.SelectedItem.ToString());
                    break;

                // Here only the enum value is assigned; no Specified flag is touched.
                case "ClothingCupSize":
                    classification.CupSize = (ClothingAccessoriesClassificationDataCupSize)Enum.Parse(typeof(ClothingAccessoriesClassificationDataCupSize), cbx.SelectedItem.ToString());
                    break;

                case "ClothingWaistSizeUnitOfMeasure":
                    // Unit cases write into the nested measurement object, so WaistSize, ChestSize
                    // and the others must already exist, or this throws NullReferenceException.
                    classification.WaistSize.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.ClothingSizeUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.ClothingSizeUnitOfMeasure), cbx.SelectedItem.ToString());
                    break;

                case "ClothingChestSizeUnitOfMeasure":
                    classification.ChestSize.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.ClothingSizeUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.ClothingSizeUnitOfMeasure), cbx.SelectedItem.ToString());
                    break;

                case "ClothingNeckSizeUnitOfMeasure":
                    classification.NeckSize.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.ClothingSizeUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.ClothingSizeUnitOfMeasure), cbx.SelectedItem.ToString());
                    break;

                case "ClothingInseamLengthUnitOfMeasure":
                    classification.InseamLength.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.ClothingSizeUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.ClothingSizeUnitOfMeasure), cbx.SelectedItem.ToString());
                    break;

                case "ClothingSleeveLengthUnitOfMeasure":
                    classification.SleeveLength.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.ClothingSizeUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.ClothingSizeUnitOfMeasure), cbx.SelectedItem.ToString());
                    break;

                // Item rise and leg diameter use LengthUnitOfMeasure, while the size measurements
                // above use ClothingSizeUnitOfMeasure. The selected text must be a member name of
                // the matching enum.
                case "ClothingItemRiseUnitOfMeasure":
                    classification.ItemRise.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure), cbx.SelectedItem.ToString());
                    break;

                case "ClothingLegDiameterUnitOfMeasure":
                    classification.LegDiameter.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure), cbx.SelectedItem.ToString());
                    break;

                case "ClothingWaterResistanceLevel":
                    classification.WaterResistanceLevel = (WaterResistanceLevelType)Enum.Parse(typeof(WaterResistanceLevelType), cbx.SelectedItem.ToString());
                    break;

                // Sleeve, control and closure type are string properties, so the selected item's
                // text is stored as it is, without parsing.
                case "ClothingSleeveType":
                    classification.SleeveType = cbx.SelectedItem.ToString();
                    break;

                case "ClothingControlType":
                    classification.ControlType = cbx.SelectedItem.ToString();
                    break;

                case "ClothingClosureType":
                    classification.ApparelClosureType = cbx.SelectedItem.ToString();
                    break;

                // An unknown combo box name shows a message and leaves the data unchanged, but the
                // method still returns true.
                default:
                    privaNix.cylatroMessageBox.Show("Combobox nicht gefunden:\n" + Wert, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    break;
            }

            return true;
        }

        /// <summary>
        /// Text box handler: routes by the name of the enclosing group box, then by the text box
        /// key. It returns false only when the group box is not one of the two known sections.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PushTextBoxValue(string Wert, PropertyInfo Info, TextBox tb)
        {
            string TBName = tb.Name.Substring(2);

            // Leading and trailing whitespace is removed before any assignment or parse, so "  M "
            // is stored as "M".
            string siText = tb.Text.Trim();

            // The group box name minus its first two characters must be exactly one of the two
            // section labels below; any other name goes to the default case.
            switch (AmazonClassSave.GetParentGroupBox(tb).Name.Substring(2))
            {
                case "cylatro_AmazonCls_Property_VariationData":
                    ClothingAccessoriesVariationData variationdata = ((ClothingAccessories)AmazonClassSave.AmazonClass).VariationData;
                    // Keys not listed in this inner switch are ignored silently, and the method
                    // returns true.
                    switch (TBName)
                    {
                        case "ClothingVariationDataSize":
                            variationdata.Size = siText;
                            break;

                        case "ClothingVariationDataColor":
                            variationdata.Color = siText;
                            break;
                    }
                    break;

                case "cylatro_AmazonCls_Property_Classification":
                    // Several keys map to properties with different names, for example FabricType
                    // to FabricWash, OccasionType to OccasionAndLifestyle and UpperBodyCharacters
                    // to Character; keep the pairs aligned when renaming either side.
                    ClothingAccessoriesClassificationData classification = ((ClothingAccessories)AmazonClassSave.AmazonClass).ClassificationData;
                    switch (TBName)
                    {
                        case "ClothingDepartment":
                            classification.Department = siText;
                            break;

                        case "ClothingColorMap":
                            classification.ColorMap = siText;
                            break;

                        case "ClothingSpecialSizeType":
                            classification.SpecialSizeType = siText;
                            break;

                        case "ClothingSpecialFeature":
                            // Multi-value fields take an array built from the text box by
                            // AmazonClassSave.GetArray instead of the single trimmed string.
                            classification.SpecialFeature = AmazonClassSave.GetArray(tb);
                            break;

                        case "ClothingMaterialComposition":
                            classification.MaterialAndFabric = AmazonClassSave.GetArray(tb);
                            break;

                        case "ClothingMaterialOpacity":
                            classification.MaterialOpacity = siText;
                            break;

                        case "ClothingFabricType":
                            classification.FabricWash = siText;
                            break;

                        case "ClothingPatternStyle":
                            classification.PatternStyle = siText;
                            break;

                        case "ClothingFitType":
                            classification.FitType = siText;
                            break;

                        case "ClothingClosureType":
                            classification.ApparelClosureType = siText;
                            break;

                        case "ClothingButtonQuantity":
                            classification.ButtonQuantity = siText;
                            break;

                        case "ClothingControlType":
                            classification.ControlType = siText;
                            break;

                        case "ClothingOccasionType":
                            classification.OccasionAndLifestyle = siText;
                            break;

                        case "ClothingStyleName":
                            classification.StyleName = siText;
                            break;

                        case "ClothingCollarType":
                            classification.CollarType = siText;
                            break;

                        case "ClothingSleeveType":
                            classification.SleeveType = siText;
                            break;

                        case "ClothingCuffType":
                            classification.CuffType = siText;
                            break;

                        case "ClothingPocketDescription":
                            classification.PocketDescription = siText;
                            break;

                        case "ClothingFrontPleatType":
                            classification.FrontPleatType = siText;
                            break;

                        case "ClothingTopStyle":
                            classification.TopStyle = siText;
                            break;

                        case "ClothingBottomStyle":
                            classification.BottomStyle = siText;
                            break;

                        case "ClothingSizeMap":
                            classification.SizeMap = siText;
                            break;

                        case "ClothingNeckStyle":
                            classification.NeckStyle = siText;
                            break;

                        case "UnderwireType":
                            classification.UnderwireType = siText;
                            break;

                        case "ClothingShoeWidth":
                            classification.ShoeWidth = siText;
                            break;

                        case "ClothingRiseStyle":
                            classification.RiseStyle = siText;
                            break;

                        case "ClothingLegStyle":
                            classification.LegStyle = siText;
                            break;

                        case "ClothingBeltStyle":
                            classification.BeltStyle = siText;
                            break;

                        case "ClothingStrapType":
                            classification.StrapType = siText;
                            break;

                        case "ClothingToeStyle":
                            classification.ToeStyle = siText;
                            break;

                        case "ClothingTheme":
                            classification.Theme = siText;
                            break;

                        case "ClothingUpperBodyCharacters":
                            classification.Character = siText;
                            break;

                        case "ClothingLaptopCapacity":
                            classification.LaptopCapacity = siText;
                            break;

                        case "ClothingWheelType":
                            classification.WheelType = siText;
                            break;

                        case "ClothingNumberOfPieces":
                            classification.NumberOfPieces = siText;
                            break;

                        case "ClothingWaistSize_Value":
                            // The text goes through LocalizeString before decimal.TryParse, which
                            // uses the current culture. Empty or non-numeric text is not stored.
                            // The measurement object must already exist, since only its Value is set.
                            if (decimal.TryParse(prireTec.cylatroLocalizer.LocalizeString(siText), out decimal waistValue))
                                classification.WaistSize.Value = waistValue;
                            break;

                        // Same parse-then-assign pattern as the waist size: text that cannot be
                        // parsed, including empty text, leaves the stored value unchanged.
                        case "ClothingInseamLength_Value":
                            if (decimal.TryParse(prireTec.cylatroLocalizer.LocalizeString(siText), out decimal inseamValue))
                                classification.InseamLength.Value = inseamValue;
                            break;

                        case "ClothingSleeveLength_Value":
                            if (decimal.TryParse(prireTec.cylatroLocalizer.LocalizeString(siText), out decimal sleeveValue))
                                classification.SleeveLength.Value = sleeveValue;
                            break;

                        case "ClothingNeckSize_Value":
                            if (decimal.TryParse(prireTec.cylatroLocalizer.LocalizeString(siText), out decimal neckValue))
                                classification.NeckSize.Value = neckValue;
                            break;

                        case "ClothingChestSize_Value":
                            if (decimal.TryParse(prireTec.cylatroLocalizer.LocalizeString(siText), out decimal chestValue))
                                classification.ChestSize.Value = chestValue;
                            break;

                        // Leg diameter and item rise hold lengths, so their units are set from the
                        // LengthUnitOfMeasure combo boxes, but the value is parsed the same way.
                        case "ClothingLegDiameter_Value":
                            if (decimal.TryParse(prireTec.cylatroLocalizer.LocalizeString(siText), out decimal legValue))
                                classification.LegDiameter.Value = legValue;
                            break;

                        case "ClothingItemRise_Value":
                            if (decimal.TryParse(prireTec.cylatroLocalizer.LocalizeString(siText), out decimal riseValue))
                                classification.ItemRise.Value = riseValue;
                            break;
                    }
                    break;

                // Unknown section: a message names the group box that was searched, and the method
                // returns false. This is the only false result.
                default:
                    privaNix.cylatroMessageBox.Show("Klasse " + AmazonClassSave.AmazonClass.ToString() +
                                               " Name wurde nicht gefunden.\nSuchanfrage in Funktion:\n" + AmazonClassSave.GetParentGroupBox(tb).Name.Substring(2) + "\nWurde nicht in GetValue gefunden.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return false;
            }

            // Reached after any classification or variation case, matched or not.
            return true;
        }
    }
}
