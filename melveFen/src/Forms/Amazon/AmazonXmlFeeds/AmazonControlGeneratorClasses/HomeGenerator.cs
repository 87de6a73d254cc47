/*
 * Builds editing controls for the properties of a Home product and writes the values users enter
 * back into the shared product object held in AmazonClassSave. GenerateControl maps a property
 * name to one of the AmazonBaseControlCreator builders. The three Push methods are given a changed
 * check box, combo box or text box, remove the first two characters of its name to get a property
 * name, and assign the value. They always look in the top-level Home properties first. Only names
 * that match none of those go on to the sub-type chosen by AmazonClassSave.AmazonSubCategory.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonFeeds.Products.Home;
using melveFen.Classes.plattformen.AmazonFeeds.AmazonBase;
using prireTec;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonControlGeneratorClasses {
     /// <summary>
     /// Has no fields of its own. All state is read from and written to
     /// AmazonClassSave.AmazonClass, which must hold a Home instance before any Push method runs,
     /// because each method casts it directly.
     /// </summary>
     internal static class HomeGenerator {
        /// <summary>
        /// Picks a builder by matching the exact, case-sensitive property name, and returns
        /// whatever control that builder creates. Names that match no case get an empty placeholder
        /// control, so callers never receive null from this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Control GenerateControl(string cName, System.Reflection.PropertyInfo info)
        {

            // Each group of stacked case labels shares one builder, so a new property only needs
            // its name added under the group whose control type it should get.
            switch (cName)
            {
                case "HomeProduct":
                case "HomeCategory":
                case "Brand":
                case "Color":
                case "CountryProducedIn":
                case "PatternName":
                case "StyleName":
                case "Size":
                case "Occasion":
                case "MatteStyle":
                case "CompatibleDevices":
                case "BatteryType":
                case "AmazonFeedData":
                case "CaseChargeQuantity":
                case "PackageQuantity":
                    // These properties get a plain string panel and pass null as the third
                    // argument, whereas ItemPackageQuantity below passes "int" to the same
                    // builder.
                    return AmazonBaseControlCreator.CreatePanelForString(cName, info, null);
                case "Department":
                case "DisplayLength":
                case "DisplayWidth":
                case "DisplayHeight":
                case "DisplayDepth":
                case "DisplayDiameter":
                case "DisplayWeight":
                case "DisplayVolume":
                case "VolumeCapacity":
                    // These are measurement properties. PushComboBoxValue and PushTextBoxValue
                    // handle names such as DisplayLength_unitOfMeasure and DisplayLength_value for
                    // these same properties.
                    return AmazonBaseControlCreator.CreateGroupBoxForDimension(cName, info);
                case "MaterialComposition":
                    // The number 24 is passed to the builder unchanged; MaterialType below passes
                    // 11 to the same method.
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info, 24);
                case "MaterialType":
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info, 11);
                case "FlavorName":
                case "StainResistantSurface":
                case "FlameResistant":
                case "WattageUnit":
                case "BloomTime":
                    // These properties get an enum panel, and the builder is given the
                    // PropertyInfo so it can read the property's type.
                    return AmazonBaseControlCreator.CreatePanelForEnum(cName, info);
                case "ItemPackageQuantity":
                    // Same builder as the string group above, but with "int" as the third argument
                    // instead of null.
                    return AmazonBaseControlCreator.CreatePanelForString(cName, info, "int");
                case "ProductTaxCode":
                case "SpecialFeature":
                case "ManufacturerWarrantyDescription":
                    // These three property names are given a check box instead of a text field.
                    return AmazonBaseControlCreator.CreateCheckBox(cName, info);
                case "LampNote":
                case "Cleaning":
                case "FabricCare":
                case "Replenishment":
                case "Recommendation":
                    // For these nested-class properties, reflection lists the public instance
                    // properties of the property's own type. The builder then receives that array
                    // rather than the outer PropertyInfo.
                    var VariationDataProperties = info.PropertyType.GetProperties();
                    return AmazonBaseControlCreator.CreatePanelForClass(cName, VariationDataProperties);

            }
            // Names ending in "Specified" are skipped without logging: "ColorSpecified" produces
            // no output, while an unknown "Foo" writes "Not available Home Foo" to the debug
            // listeners.
            if (!cName.EndsWith("Specified"))
            {
                Debug.WriteLine($"Not available Home {cName}");
            }

            // An empty Control is returned instead of null, so the caller can add it without a
            // null check.
            Control noControl = new Control();
            return noControl;
            
        }

        /// <summary>
        /// Writes a check box's Checked state into the product object. It returns true in every
        /// path that completes, including names it does not handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PushCheckBoxValue(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the handler is wired to anything other than
            // a CheckBox.
            var CB = (CheckBox)sender;
            // Removes a two-character prefix, so a control named "xxIsStainResistant" yields
            // "IsStainResistant". Names shorter than two characters throw
            // ArgumentOutOfRangeException.
            var cName = CB.Name.Substring(2);

            Home klasse = ((Home)(AmazonClassSave.AmazonClass));
            // The sub-category string decides which type ProductType.Item is cast to. If the
            // stored item is of a different type than the string says, the cast throws
            // InvalidCastException.
            switch (AmazonClassSave.AmazonSubCategory)
            {
                case "BedAndBath":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.BedAndBath BabKlasse = ((BedAndBath)(klasse.ProductType.Item));
                    switch (cName)
                    {
                        case "IsStainResistant":
                            // Only this name is written for BedAndBath; any other check box name
                            // leaves the object unchanged.
                            BabKlasse.IsStainResistant = CB.Checked;
                            break;
                    }
                    break;

                case "FurnitureAndDecor":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.FurnitureAndDecor FdKlasse = ((FurnitureAndDecor)(klasse.ProductType.Item));
                    break;

                case "Kitchen":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.Kitchen KKlasse = ((Kitchen)(klasse.ProductType.Item));
                    break;

                case "OutdoorLiving":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.OutdoorLiving OlKlasse = ((OutdoorLiving)(klasse.ProductType.Item));
                    break;

                case "SeedsAndPlants":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.SeedsAndPlants SapKlasse = ((SeedsAndPlants)(klasse.ProductType.Item));
                    break;

                // Sub-category strings not listed above are only logged, and the method still
                // reports success.
                default:
                    Debug.WriteLine($"Not available Home {cName}");
                    break;                    
            }

            return true;

        }

        /// <summary>
        /// Parses the selected item's text into the matching enum and stores it. The top-level Home
        /// properties are handled first and return immediately; the method returns true on every
        /// path that does not throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PushComboBoxValue(object sender, EventArgs e) {

            var CB = ((ComboBox)sender);
            var panelName = CB.Parent.Name;
            // Same two-character prefix removal as in PushCheckBoxValue, so the control names must
            // follow the same scheme.
            var cName = ((ComboBox)sender).Name.Substring(2);


            Home klasse = ((Home)(AmazonClassSave.AmazonClass));
            switch (cName)
            {
                case "Parentage":
                    // Enum.Parse needs the item's text to spell an enum member exactly, with the
                    // same case, or it throws ArgumentException. If nothing is selected,
                    // SelectedItem is null and ToString throws.
                    klasse.Parentage = (HomeParentage)Enum.Parse(typeof(HomeParentage), CB.SelectedItem.ToString());
                    return true;

                case "DisplayLength_unitOfMeasure":
                        // Writes into the DisplayLength object already held by klasse, so that
                        // object must be non-null before the unit is chosen. The other dimension
                        // cases below rely on the same rule.
                        klasse.DisplayLength.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure), CB.SelectedItem.ToString());
                        return true;

                case "DisplayWidth_unitOfMeasure":
                        klasse.DisplayWidth.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure), CB.SelectedItem.ToString());
                        return true;

                case "DisplayHeight_unitOfMeasure":
                        klasse.DisplayHeight.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure), CB.SelectedItem.ToString());
                        return true;

                case "DisplayDepth_unitOfMeasure":
                        klasse.DisplayDepth.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure), CB.SelectedItem.ToString());
                        return true;

                case "DisplayDiameter_unitOfMeasure":
                        klasse.DisplayDiameter.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure), CB.SelectedItem.ToString());
                        return true;

                case "DisplayWeight_unitOfMeasure":
                        // Weight uses WeightUnitOfMeasure rather than the length enum, so the
                        // combo box must list weight unit names.
                        klasse.DisplayWeight.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.WeightUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.WeightUnitOfMeasure), CB.SelectedItem.ToString());
                        return true;

                case "DisplayVolume_unitOfMeasure":
                        // Both volume properties parse against VolumeUnitOfMeasure.
                        klasse.DisplayVolume.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.VolumeUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.VolumeUnitOfMeasure), CB.SelectedItem.ToString());
                        return true;

                case "VolumeCapacity_unitOfMeasure":
                        klasse.VolumeCapacity.unitOfMeasure = (melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.VolumeUnitOfMeasure)Enum.Parse(typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.VolumeUnitOfMeasure), CB.SelectedItem.ToString());
                        return true;

            }
            // This point is reached only when no top-level case matched and returned.
            switch (AmazonClassSave.AmazonSubCategory)
            {
                case "BedAndBath":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.BedAndBath BabKlasse = ((BedAndBath)(klasse.ProductType.Item));
                    switch (cName)
                    {
                        case "VariationData_VariationTheme":
                            // VariationData must already exist on the BedAndBath item, or this
                            // assignment throws NullReferenceException.
                            BabKlasse.VariationData.VariationTheme = (BedAndBathVariationDataVariationTheme)Enum.Parse(typeof(BedAndBathVariationDataVariationTheme), CB.SelectedItem.ToString());
                            break;
                    }
                    break;

                case "FurnitureAndDecor":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.FurnitureAndDecor FdKlasse = ((FurnitureAndDecor)(klasse.ProductType.Item));
                    break;

                case "Kitchen":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.Kitchen KKlasse = ((Kitchen)(klasse.ProductType.Item));
                    break;

                case "OutdoorLiving":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.OutdoorLiving OlKlasse = ((OutdoorLiving)(klasse.ProductType.Item));
                    break;

                case "SeedsAndPlants":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.SeedsAndPlants SapKlasse = ((SeedsAndPlants)(klasse.ProductType.Item));
                    break;

                default:
                    Debug.WriteLine($"Not available Home {cName}");
                    break;
            }

            // Unhandled names and unknown sub-categories both still end here with true.
            return true;

        }

        /// <summary>
        /// Copies a text box's trimmed text into the product object. It returns false only when a
        /// dimension value fails to parse as a decimal, and true in every other case, including
        /// names that match nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PushTextBoxValue(string Wert, System.Reflection.PropertyInfo Info, TextBox tb)
        {

            var cName = tb.Name.Substring(2);
            // Trimming means whitespace-only input is stored as an empty string, not skipped.
            var thisValue = tb.Text.Trim();

            Home klasse = ((Home)(AmazonClassSave.AmazonClass));
            // Top-level Home properties are matched first, each returning at once; sub-type fields
            // are tried only afterwards.
            switch (cName)
            {

                case "CountryProducedIn":
                    klasse.CountryProducedIn = thisValue;
                    return true;

                case "PatternName":
                    klasse.PatternName = thisValue;
                    return true;

                case "StyleName":
                    klasse.StyleName = thisValue;
                    return true;

                case "Occasion":
                    klasse.Occasion = thisValue;
                    return true;

                case "MatteStyle":
                    klasse.MatteStyle = thisValue;
                    return true;

                case "DisplayLength_value":
                    // The text is passed through the localizer before parsing; empty or
                    // non-numeric input returns false.
                    if (!decimal.TryParse(cylatroLocalizer.LocalizeString(thisValue), out var dLength)) return false;
                    // If the localized text is "12.5" and the current culture uses "." as its
                    // decimal separator, Value becomes 12.5m.
                    klasse.DisplayLength.Value = dLength;
                    return true;

                case "DisplayWidth_value":
                    // On a failed parse the method returns before assigning, so the previous width
                    // value is kept.
                    if (!decimal.TryParse(cylatroLocalizer.LocalizeString(thisValue), out var dWidth)) return false;
                    klasse.DisplayWidth.Value = dWidth;
                    return true;

                case "DisplayHeight_value":
                    if (!decimal.TryParse(cylatroLocalizer.LocalizeString(thisValue), out var dHeight)) return false;
                    klasse.DisplayHeight.Value = dHeight;
                    return true;

                case "DisplayDepth_value":
                    if (!decimal.TryParse(cylatroLocalizer.LocalizeString(thisValue), out var dDepth)) return false;
                    klasse.DisplayDepth.Value = dDepth;
                    return true;

                case "DisplayDiameter_value":
                    if (!decimal.TryParse(cylatroLocalizer.LocalizeString(thisValue), out var dDiameter)) return false;
                    klasse.DisplayDiameter.Value = dDiameter;
                    return true;

                case "DisplayWeight_value":
                    if (!decimal.TryParse(cylatroLocalizer.LocalizeString(thisValue), out var dWeight)) return false;
                    klasse.DisplayWeight.Value = dWeight;
                    return true;

                case "DisplayVolume_value":
                    if (!decimal.TryParse(cylatroLocalizer.LocalizeString(thisValue), out var dVolume)) return false;
                    klasse.DisplayVolume.Value = dVolume;
                    return true;

                // Stored as the raw trimmed text, with no numeric parse at this point.
                case "ItemPackageQuantity":
                    klasse.ItemPackageQuantity = thisValue;
                    return true;

                case "ManufacturerWarrantyDescription":
                    klasse.ManufacturerWarrantyDescription = thisValue;
                    return true;

                case "VolumeCapacity_value":
                    // Unlike the Display* values, this takes the trimmed text as it is, with no
                    // decimal parse, so this case never returns false.
                    klasse.VolumeCapacity.Value = thisValue;
                    return true;

                case "NumberOfPieces":
                    klasse.NumberOfPieces = thisValue;
                    return true;

            }
            // The sub-category string again chooses the cast of ProductType.Item, and a mismatched
            // item type throws InvalidCastException.
            switch (AmazonClassSave.AmazonSubCategory)
            {
                case "BedAndBath":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.BedAndBath BabKlasse = ((BedAndBath)(klasse.ProductType.Item));
                    // The inner break only leaves this inner switch; a name not listed here
                    // changes nothing and still leads to true.
                    switch (cName)
                    {
                        case "Material":
                            BabKlasse.Material = thisValue;
                            break;

                        case "NumberOfSets":
                            BabKlasse.NumberOfSets = thisValue;
                            break;

                        case "ThreadCount":
                            BabKlasse.ThreadCount = thisValue;
                            break;

                        case "VariationData_Size":
                            // Requires a non-null VariationData on the BedAndBath item, as do the
                            // Color and Scent cases below.
                            BabKlasse.VariationData.Size = thisValue;
                            break;

                        case "VariationData_Color":
                            BabKlasse.VariationData.Color = thisValue;
                            break;

                        case "VariationData_Scent":
                            BabKlasse.VariationData.Scent = thisValue;
                            break;

                        case "Wattage":
                            BabKlasse.Wattage = thisValue;
                            break;
                    }
                    break;

                case "FurnitureAndDecor":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.FurnitureAndDecor FdKlasse = ((FurnitureAndDecor)(klasse.ProductType.Item));
                    break;

                case "Kitchen":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.Kitchen KKlasse = ((Kitchen)(klasse.ProductType.Item));
                    break;

                case "OutdoorLiving":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.OutdoorLiving OlKlasse = ((OutdoorLiving)(klasse.ProductType.Item));
                    break;

                case "SeedsAndPlants":
                    melveFen.Classes.plattformen.AmazonFeeds.Products.Home.SeedsAndPlants SapKlasse = ((SeedsAndPlants)(klasse.ProductType.Item));
                    break;

                // An unknown sub-category logs the property name and leaves the object untouched.
                default:
                    Debug.WriteLine($"Not available Home {cName}");
                    break;                    
            }

            // Reached for every name not handled above, so true does not confirm that a value was
            // stored.
            return true;
        }

    }
}
