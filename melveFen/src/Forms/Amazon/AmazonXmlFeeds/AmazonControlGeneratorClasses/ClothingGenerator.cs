/*
 * Builds WinForms input controls for the properties of a clothing product, and writes the user's
 * edits back into the Clothing object held in AmazonClassSave.AmazonClass. GenerateControl chooses
 * a creator call from AmazonBaseControlCreator based on the property name. The three Push methods
 * receive a control whose Name is a two-character prefix followed by that property name. They
 * strip the prefix and switch on the rest to set the matching field of ClassificationData or
 * VariationData. Every Push method casts the shared AmazonClass to Clothing, so a Clothing
 * instance must be loaded there before any control event reaches them. Each switch matches names
 * exactly and case-sensitively, and each handles an unknown name in its own way.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using privaNix;
using melveFen.Classes.plattformen.AmazonFeeds.AmazonBase;
using melveFen.Classes.plattformen.AmazonFeeds.Products.ProductClothing;
using prireTec;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonControlGeneratorClasses
{
    /// <summary>
    /// Holds no state of its own; everything it reads or writes goes through
    /// AmazonClassSave.AmazonClass or the controls passed in.
    /// </summary>
    static class ClothingGenerator
    {
        /// <summary>
        /// Returns one control per property name; stacked case labels share a single creator call,
        /// so "MColor" and "MSize" both reach the two-argument CreatePanelForEnum. A value edited
        /// in the returned control is only stored if the Push method for that control type has a
        /// case with the same name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Control GenerateControl(string cName, PropertyInfo info)
        {
            switch (cName)
            {
                case "MColor":
                case "MSize":
                    return AmazonBaseControlCreator.CreatePanelForEnum(cName, info);
                case "MMinimumHeightRecommendedUnitOfMeasure":
                    // Only the two height unit names pass a third integer argument to
                    // CreatePanelForEnum, 3 here and 4 for the maximum; every other enum case uses
                    // the two-argument form.
                    return AmazonBaseControlCreator.CreatePanelForEnum(cName, info, 3);
                case "MMaximumHeightRecommendedUnitOfMeasure":
                    return AmazonBaseControlCreator.CreatePanelForEnum(cName, info, 4);
                case "MParentage":
                case "MVariationTheme":
                case "MClothingType":
                    return AmazonBaseControlCreator.CreatePanelForEnum(cName, info);
                case "MConsumer":
                    // The wantedlength argument differs by group: 20 here, 4 and 5 for the keyword
                    // fields, 10 for dimension, shipping and department, and 3 for performance
                    // rating and testing certification.
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info, wantedlength: 20);
                case "MStyleKeywords":
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info, wantedlength: 4);
                case "MPlatinumKeywords":
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info, wantedlength: 5);
                case "MItemDimensions":
                case "MItemPackageDimensions":
                case "MShippedProductDimensions":
                case "MMerchantShippingGroup":
                case "MShippedWebsiteShippingDimensions":
                    // Five dimension and shipping names share this call with wantedlength 10;
                    // MDepartment below makes the same call in a case of its own.
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info, wantedlength: 10);
                case "MPerformanceRating":
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info, wantedlength: 3);
                case "MSpecialSizeType":
                case "MMaterialAndFabric":
                case "MOccasionAndLifestyle":
                case "MEventKeywords":
                case "MSpecificUses":
                    // These five pass only name and info, so CreatePanelForString's optional
                    // parameters keep their defaults; PushTextBoxValue reads their content back
                    // through AmazonClassSave.GetArray.
                    return AmazonBaseControlCreator.CreatePanelForString(cName, info);
                case "MDepartment":
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info, wantedlength: 10);
                case "MExternalTestingCertification":
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info, wantedlength: 3);
                case "MCoreMaterial":
                case "MFabricType":
                    // Passes an empty string as the third argument and isBox false;
                    // MExternalTestingCertificationValue below sets only isBox false and leaves
                    // the third parameter at its default.
                    return AmazonBaseControlCreator.CreatePanelForString(cName, info, "",isBox:false);
                case "MExternalTestingCertificationValue":
                    return AmazonBaseControlCreator.CreatePanelForString(cName, info, isBox: false);
                case "MClothingSizeSizing":
                case "MClothingSizePlusSize":
                    // These two names become check boxes, and their changes are read back in
                    // PushCheckBoxValue.
                    return AmazonBaseControlCreator.CreateCheckBox(cName, info);
                case "MInseamLengthUnitOfMeasure":
                case "MSleeveLengthUnitOfMeasure":
                case "MNeckSizeUnitOfMeasure":
                case "MChestSizeUnitOfMeasure":
                case "MWaistSizeUnitOfMeasure":
                case "MBeltLengthUnitOfMeasure":
                case "MBraBandSizeUnitOfMeasure":
                case "MFurisodeLengthUnitOfMeasure":
                case "MFurisodeWidthUnitOfMeasure":
                case "MHeelHeightUnitOfMeasure":
                case "MObiLengthUnitOfMeasure":
                case "MObiWidthUnitOfMeasure":
                case "MShaftHeightUnitOfMeasure":
                case "MPillowSizeUnitOfMeasure":
                case "MShoeWidth":
                case "MTsukeobiHeightUnitOfMeasure":
                case "MTsukeobiWidthUnitOfMeasure":
                case "MBeltWidthUnitOfMeasure":
                    // All unit-of-measure names plus MShoeWidth share CreateGroupBoxForDimension,
                    // and each of them also has a case in PushComboBoxValue that parses the chosen
                    // unit.
                    return AmazonBaseControlCreator.CreateGroupBoxForDimension(cName, info);
                default:
                    // Names ending in the tested suffix produce no output. For any other unknown
                    // name, Debug.WriteLine prints a ready-made case snippet, and only in builds
                    // where DEBUG is defined, because Debug methods are conditional on that
                    // symbol. For example, "MFoo" prints a line starting with Case "MFoo": and a
                    // CreateGroupBox call; the doubled braces in the format string emit a literal
                    // {.
                    if (!cName.EndsWith(", MISSING]"))
                        Debug.WriteLine(string.Format("Case \"{0}\": {{\t\t\n\t\t\t\treturn AmazonBaseControlCreator.CreateGroupBox(\"{0}\", info);", cName));

                    // Unknown names still return a new, empty Control rather than null, so callers
                    // always get an object to place.
                    return new Control();
            }
        }

        /// <summary>
        /// Expects sender to be a CheckBox whose Name is at least two characters long, or the cast
        /// or Substring throws. It returns true in every case, even for a name it does not handle;
        /// such a name falls through the switch with no change and no message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PushCheckBoxValue(object sender, EventArgs e)
        {
            CheckBox Box = (CheckBox)sender;
            string wert = Box.Name.Substring(2);
            // The cast throws InvalidCastException if another product type is loaded, and the
            // ClassificationData access below needs that object to be non-null.
            var newClass = ((Clothing)AmazonClassSave.AmazonClass);

            switch (wert)
            {
                case "MClothingSizeSizing":
                    // The value and its Specified flag are written together. The flag is set to
                    // true on every change, so an unchecked box stores an explicit false rather
                    // than leaving the field unset.
                    newClass.ClassificationData.IsCustomizable = Box.Checked;
                    newClass.ClassificationData.IsCustomizableSpecified = true;
                    break;
                case "MClothingSizePlusSize":
                    newClass.ClassificationData.IsAdultProduct = Box.Checked;
                    newClass.ClassificationData.IsAdultProductSpecified = true;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Parses the combo box's selected item into an enum and writes it to ClassificationData or
        /// VariationData. Both objects are read once from the shared Clothing before the switch, so
        /// they must already exist. The unit cases also dereference a measurement object, such as
        /// WaistSize, which must be non-null. Every path returns true, including the unknown-name
        /// path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PushComboBoxValue(object sender, EventArgs e)
        {
            ComboBox Box = (ComboBox)sender;
            string Parent = Box.Parent.Name;
            string wert = ((ComboBox)sender).Name.Substring(2);

            ClothingClassificationData classificationData = ((Clothing)AmazonClassSave.AmazonClass).ClassificationData; 
            ClothingVariationData variationdata = ((Clothing)AmazonClassSave.AmazonClass).VariationData;

            switch (wert)
            {

                // Enum.Parse matches member names case-sensitively and throws ArgumentException
                // for text that names no member. It also accepts a numeric string such as "2" and
                // yields that value even if no member has it. A null SelectedItem throws before
                // any parsing happens.
                case "MClothingType":
                    classificationData.ClothingType =
                        (ClothingClassificationDataClothingType)Enum.Parse(typeof(ClothingClassificationDataClothingType),
                            Box.SelectedItem.ToString());
                    break;
                case "MPerformanceRating":
                    // The array has a fixed length of three, and any slot not filled from GetArray
                    // keeps the enum's default value of zero. For example, if GetArray yields two
                    // items, they fill value[0] and value[1], and value[2] stays zero.
                    ClothingClassificationDataPerformanceRating[] value = new ClothingClassificationDataPerformanceRating[3];
                    int i = 0;
                    // i is the next free slot; it advances once per item returned by
                    // AmazonClassSave.GetArray for this box under the MPerformanceRating name.
                    foreach (var item in AmazonClassSave.GetArray(Box, "MPerformanceRating"))
                    {
                        value[i] = (ClothingClassificationDataPerformanceRating)Enum.Parse(typeof(ClothingClassificationDataPerformanceRating), item.ToString());
                        i++;
                    }
                    // The new array replaces PerformanceRating as a whole, so no earlier entries
                    // are kept.
                    classificationData.PerformanceRating = value;
                    break;
                // CupSize, Parentage and VariationTheme also set their Specified flag after
                // assigning. ClothingType, ShoeWidth and the unit cases assign only the value.
                case "MCupSize":
                    classificationData.CupSize =
                        (ClothingClassificationDataCupSize)Enum.Parse(typeof(ClothingClassificationDataCupSize),
                            Box.SelectedItem.ToString());
                    classificationData.CupSizeSpecified = true;
                    break;
                case "MShoeWidth":
                    classificationData.ShoeWidth =
                        (ClothingClassificationDataShoeWidth) Enum.Parse(typeof(ClothingClassificationDataShoeWidth),
                            Box.SelectedItem.ToString());
                    break;
                case "MParentage":
                    variationdata.Parentage =
                        (ClothingVariationDataParentage)Enum.Parse(typeof(ClothingVariationDataParentage),
                            Box.SelectedItem.ToString());
                    variationdata.ParentageSpecified = true;
                    break;
                case "MVariationTheme":
                    variationdata.VariationTheme =
                        (ClothingVariationDataVariationTheme)Enum.Parse(typeof(ClothingVariationDataVariationTheme),
                            Box.SelectedItem.ToString());
                    variationdata.VariationThemeSpecified = true;
                    break;
                // Each unit case writes only unitOfMeasure on the existing measurement object.
                // PushTextBoxValue writes the matching Value separately, so either can change
                // without touching the other.
                case "MMinimumHeightRecommendedUnitOfMeasure":
                    classificationData.MinimumHeightRecommended.unitOfMeasure =
                        (LengthUnitOfMeasure)Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MMaximumHeightRecommendedUnitOfMeasure":
                    classificationData.MaximumHeightRecommended.unitOfMeasure =
                        (LengthUnitOfMeasure)Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                // From waist through chest the unit enum is ClothingSizeUnitOfMeasure. Parsing a
                // member name that exists only in LengthUnitOfMeasure throws here.
                case "MWaistSizeUnitOfMeasure":
                    classificationData.WaistSize.unitOfMeasure =
                        (ClothingSizeUnitOfMeasure) Enum.Parse(typeof(ClothingSizeUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MInseamLengthUnitOfMeasure":
                    classificationData.InseamLength.unitOfMeasure =
                        (ClothingSizeUnitOfMeasure) Enum.Parse(typeof(ClothingSizeUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MSleeveLengthUnitOfMeasure":
                    classificationData.SleeveLength.unitOfMeasure =
                        (ClothingSizeUnitOfMeasure) Enum.Parse(typeof(ClothingSizeUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MNeckSizeUnitOfMeasure":
                    classificationData.NeckSize.unitOfMeasure =
                        (ClothingSizeUnitOfMeasure) Enum.Parse(typeof(ClothingSizeUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MChestSizeUnitOfMeasure":
                    classificationData.ChestSize.unitOfMeasure =
                        (ClothingSizeUnitOfMeasure) Enum.Parse(typeof(ClothingSizeUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                // From bra band to pillow size the unit enum is LengthUnitOfMeasure again.
                case "MBraBandSizeUnitOfMeasure":
                    classificationData.BraBandSize.unitOfMeasure =
                        (LengthUnitOfMeasure) Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MHeelHeightUnitOfMeasure":
                    classificationData.HeelHeight.unitOfMeasure =
                        (LengthUnitOfMeasure) Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MShaftHeightUnitOfMeasure":
                    classificationData.ShaftHeight.unitOfMeasure =
                        (LengthUnitOfMeasure) Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MBeltLengthUnitOfMeasure":
                    classificationData.BeltLength.unitOfMeasure =
                        (LengthUnitOfMeasure) Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MBeltWidthUnitOfMeasure":
                    classificationData.BeltWidth.unitOfMeasure =
                        (LengthUnitOfMeasure)Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MFurisodeLengthUnitOfMeasure":
                    classificationData.FurisodeLength.unitOfMeasure =
                        (LengthUnitOfMeasure) Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MFurisodeWidthUnitOfMeasure":
                    classificationData.FurisodeWidth.unitOfMeasure =
                        (LengthUnitOfMeasure) Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MObiLengthUnitOfMeasure":
                    classificationData.ObiLength.unitOfMeasure =
                        (LengthUnitOfMeasure) Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MObiWidthUnitOfMeasure":
                    classificationData.ObiWidth.unitOfMeasure =
                        (LengthUnitOfMeasure) Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MTsukeobiWidthUnitOfMeasure":
                    classificationData.TsukeobiWidth.unitOfMeasure =
                        (LengthUnitOfMeasure) Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MTsukeobiHeightUnitOfMeasure":
                    classificationData.TsukeobiHeight.unitOfMeasure =
                        (LengthUnitOfMeasure)Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                case "MPillowSizeUnitOfMeasure":
                    classificationData.PillowSize.unitOfMeasure =
                        (LengthUnitOfMeasure) Enum.Parse(typeof(LengthUnitOfMeasure), Box.SelectedItem.ToString());
                    break;
                // An unrecognised name shows an information box naming the stripped property name,
                // leaves the product unchanged and still returns true.
                default:
                    cylatroMessageBox.Show(string.Format("Cannot find {0}, ignoring", wert),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Stores tb's content in the field named by tb.Name after its two-character prefix; the
        /// field is chosen from the box name, and Wert appears only in the not-found message.
        /// Returns false only when no case matches. A numeric field whose text fails to parse still
        /// returns true and keeps its old value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PushTextBoxValue(string Wert, PropertyInfo Info, TextBox tb)
        {
            var clothingClassificationData = ((Clothing)AmazonClassSave.AmazonClass).ClassificationData;
            var clothingVariationData = ((Clothing)AmazonClassSave.AmazonClass).VariationData;
            string name = tb.Name.Substring(2);

            // The text is trimmed once here, and every case except MPillowSize and MShaftHeight
            // uses this trimmed copy.
            string text = tb.Text.Trim();
            switch (name)
            {
                // Size and Color take the trimmed text directly, so an empty box stores an empty
                // string rather than null.
                case "MSize":
                    clothingVariationData.Size = text;
                    break;
                case "MColor":
                    clothingVariationData.Color = text;
                    break;
                case "MDepartment":
                    // List fields pass the box itself to AmazonClassSave.GetArray rather than the
                    // trimmed text, so GetArray decides how the box content becomes entries.
                    clothingClassificationData.Department = AmazonClassSave.GetArray(tb);
                    break;
                case "MStyleKeywords":
                    clothingClassificationData.StyleKeywords = AmazonClassSave.GetArray(tb);
                    break;
                case "MPlatinumKeywords":
                    clothingClassificationData.PlatinumKeywords = AmazonClassSave.GetArray(tb);
                    break;
                case "MSpecialSizeType":
                    clothingClassificationData.SpecialSizeType = AmazonClassSave.GetArray(tb);
                    break;
                case "MMaterialAndFabric":
                    clothingClassificationData.MaterialAndFabric = AmazonClassSave.GetArray(tb);
                    break;
                case "MOccasionAndLifestyle":
                    clothingClassificationData.OccasionAndLifestyle = AmazonClassSave.GetArray(tb);
                    break;
                case "MEventKeywords":
                    clothingClassificationData.EventKeywords = AmazonClassSave.GetArray(tb);
                    break;
                case "MSpecificUses":
                    clothingClassificationData.SpecificUses = AmazonClassSave.GetArray(tb);
                    break;
                case "MExternalTestingCertification":
                    clothingClassificationData.ExternalTestingCertification = AmazonClassSave.GetArray(tb);
                    break;
                // Every numeric case follows one pattern: on success Value is replaced, and on
                // failure the previous Value stays. For example, if LocalizeString returns "12.5"
                // and the current culture uses a period as its decimal separator, BeltLength.Value
                // becomes 12.5m, while "abc" leaves it as it was. The measurement object must be
                // non-null.
                case "MBeltLength":
                    // The text passes through cylatroLocalizer.LocalizeString before parsing.
                    // Decimal.TryParse uses the current culture; empty or non-numeric text is
                    // not stored.
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal beltLength))
                        clothingClassificationData.BeltLength.Value = beltLength;
                    break;
                case "MBeltWidth":
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal beltWidth))
                        clothingClassificationData.BeltWidth.Value = beltWidth;
                    break;
                case "MBraBandSize":
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal braBandSize))
                        clothingClassificationData.BraBandSize.Value = braBandSize;
                    break;
                case "MChestSize":
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal chestSize))
                        clothingClassificationData.ChestSize.Value = chestSize;
                    break;
                case "MFurisodeLength":
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal furisodeLength))
                        clothingClassificationData.FurisodeLength.Value = furisodeLength;
                    break;
                case "MFurisodeWidth":
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal furisodeWidth))
                        clothingClassificationData.FurisodeWidth.Value = furisodeWidth;
                    break;
                case "MHeelHeight":
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal heelHeight))
                        clothingClassificationData.HeelHeight.Value = heelHeight;
                    break;
                case "MInseamLength":
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal inseamLength))
                        clothingClassificationData.InseamLength.Value = inseamLength;
                    break;
                case "MMaximumHeightRecommended":
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal maximumHeightRecommended))
                        clothingClassificationData.MaximumHeightRecommended.Value = maximumHeightRecommended;
                    break;
                case "MMinimumHeightRecommended":
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal minimumHeightRecommended))
                        clothingClassificationData.MinimumHeightRecommended.Value = minimumHeightRecommended;
                    break;
                case "MNeckSize":
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal neckSize))
                        clothingClassificationData.NeckSize.Value = neckSize;
                    break;
                case "MObiLength":
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal obiLength))
                        clothingClassificationData.ObiLength.Value = obiLength;
                    break;
                case "MObiWidth":
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal obiWidth))
                        clothingClassificationData.ObiWidth.Value = obiWidth;
                    break;
                // PillowSize and ShaftHeight take tb.Text untrimmed and unparsed, so surrounding
                // spaces and non-numeric text are stored as typed; these are the only cases that
                // skip both the trim and TryParse.
                case "MPillowSize":
                    clothingClassificationData.PillowSize.Value = tb.Text;
                    break;
                case "MShaftHeight":
                    clothingClassificationData.ShaftHeight.Value = tb.Text;
                    break;
                case "MWaistSize":
                    if (Decimal.TryParse(cylatroLocalizer.LocalizeString(text), out decimal waistSize))
                        clothingClassificationData.WaistSize.Value = waistSize;
                    break;
                // An unknown name shows the product's ToString, the stripped name and Wert, then
                // returns false with nothing changed. This is the only path in the three Push
                // methods that returns false.
                default:
                    cylatroMessageBox.Show("Property: " + AmazonClassSave.AmazonClass.ToString() + "\r\nnot found. Filed: " + name + "\r\nValue: " + Wert,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                    return false;
            }
            // Reached after every matched case, whether or not a numeric parse succeeded.
            return true;
        }
    }
}
