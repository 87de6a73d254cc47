/*
 * Builds Windows Forms editor controls for the properties of a gourmet product feed and writes
 * edited control values back into the product object held by AmazonClassSave. GenerateControl
 * picks a panel or group box factory from AmazonBaseControlCreator by property name. The push
 * methods receive the edited control, strip a two-character prefix from its name to get the
 * property key, and then switch on that key. Every push writes into
 * ((Gourmet)AmazonClassSave.AmazonClass).ProductType.Item, so that shared object must already hold
 * a Gourmet before any control fires. Keys that no case matches are ignored, and each push returns
 * true.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonFeeds;
using melveFen.Classes.plattformen.AmazonFeeds.Products.Gourmet;
using prireTec;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonControlGeneratorClasses
{
    static class GourmetGenerator
    {
        /// <summary>
        /// Maps a property name to an editor control, using info for the property's type and
        /// metadata; the names here match the keys the push methods switch on.
        /// </summary>
        internal static Control GenerateControl(string cName, PropertyInfo info)
        {
            switch (cName)
            {
                case "Amazon_Type":
                case "Amazon_Value":
                    {
                        // These two properties are classes, so the panel is built from the members
                        // of info.PropertyType rather than from the property itself.
                        var groupInfos = info.PropertyType.GetProperties();
                        return AmazonBaseControlCreator.CreatePanelForClass(cName, groupInfos);
                    }

                case "ZooWineOrSpiritsFlag":
                case "AlcoholValue":
                    {
                        return AmazonBaseControlCreator.CreatePanelForEnum(cName, info);
                    }

                case "Amazon_Size":
                case "Amazon_Color":
                case "Amazon_Flavor":
                case "CountryProducedIn":
                case "Ingredients":
                case "NutritionalFacts":
                case "Warnings":
                case "Directions":
                case "ItemPackageQuantity":
                case "NumberOfItems":
                    {
                        // Single free-text properties get a string panel; their edited text comes
                        // back through the matching cases in PushTextBoxValue.
                        return AmazonBaseControlCreator.CreatePanelForString(cName, info, null);
                    }

                case "KosherCertification":
                case "OrganicCertification":
                case "ItemSpecialty":
                    {
                        // These properties hold multiple values; PushTextBoxValue turns their text
                        // into an array with AmazonClassSave.GetArray instead of storing the raw
                        // string.
                        return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info, 5);
                    }

                case "OuterDisplayPackageType":
                case "OuterDisplayPackageDimensions":
                case "DisplayVolume":
                    {
                        // Dimension group boxes pair a numeric value with a unit; the value comes
                        // back through PushTextBoxValue and, for DisplayVolume, the unit through
                        // PushComboBoxValue.
                        return AmazonBaseControlCreator.CreateGroupBoxForDimension(cName, info);
                    }

                case "UnitCount":
                    {
                        // UnitCount keeps both its value and its unit as strings, so neither is
                        // parsed when it is pushed.
                        return AmazonBaseControlCreator.CreateGroupBoxForDimensionIntegerString(cName, info);
                    }

                default:
                    {
                        // Unknown names are logged and get an empty Control, so callers always
                        // receive a non-null control.
                        Debug.WriteLine(string.Format("Control fehlt: {0}", cName));
                        Control a = new Control();
                        return a;
                    }
            }
        }

        /// <summary>
        /// Only logs the stripped control name under the category "PushCheckBoxValue"; it changes
        /// no product data.
        /// </summary>
        internal static bool PushCheckBoxValue(object sender, System.EventArgs e)
        {
            var cb = (CheckBox) sender;
            // Name must have at least two characters or Substring throws; for example "xxKosher"
            // becomes "Kosher".
            var cName = cb.Name.Substring(2);
            Debug.WriteLine("PushCheckBoxValue", cName);
            return true;
        }

        internal static bool PushComboBoxValue(object sender, System.EventArgs e)
        {
            var cb = (ComboBox) sender;
            string cName = ((ComboBox) sender).Name.Substring(2);
            // Throws InvalidCastException if the shared class is not a Gourmet; writes go straight
            // into that shared object.
            var Amazon = ((Gourmet) AmazonClassSave.AmazonClass).ProductType.Item;
            switch (cName)
            {
                case "DisplayLength":
                    {
                        // The selected item's text must match an enum member name exactly
                        // (case-sensitive), or Enum.Parse throws; a null SelectedItem throws as
                        // well. DisplayLength must already be non-null.
                        Amazon.DisplayLength.unitOfMeasure =
                            (AmazonBase.LengthUnitOfMeasure) Enum.Parse(typeof (AmazonBase.LengthUnitOfMeasure),
                                cb.SelectedItem.ToString());
                        break;
                    }

                case "DisplayWeight":
                    {

                        Amazon.DisplayWeight.unitOfMeasure =
                            (AmazonBase.WeightUnitOfMeasure) Enum.Parse(typeof (AmazonBase.WeightUnitOfMeasure),
                                cb.SelectedItem.ToString());
                        break;
                    }

                case "DisplayVolume":
                    {
                        Amazon.DisplayVolume.unitOfMeasure =
                            (AmazonBase.VolumeUnitOfMeasure) Enum.Parse(typeof (AmazonBase.VolumeUnitOfMeasure),
                                cb.SelectedItem.ToString());
                        break;
                    }

                case "UnitCount":
                    {
                        // The UnitCount unit is a plain string, so the selected text is stored
                        // without validation.
                        Amazon.UnitCount.unitOfMeasure = cb.SelectedItem.ToString();
                        break;
                    }
            }

            // Unmatched names leave the product unchanged and still return true.
            return true;
        }

        /// <summary>
        /// Takes the key from tb's name and the value from its trimmed text; for example "  Italy "
        /// is stored as "Italy".
        /// </summary>
        internal static bool PushTextBoxValue(string Wert, PropertyInfo Info, TextBox tb)
        {
            string cName = tb.Name.Substring(2);
            string cValue = tb.Text.Trim();
            var Amazon = ((Gourmet) AmazonClassSave.AmazonClass).ProductType.Item;
            switch (cName)
            {
                case "Amazon_Size":
                    {
                        // VariationData must already exist, because these three cases assign into
                        // it without creating it.
                        Amazon.VariationData.Size = cValue;
                        break;
                    }

                case "Amazon_Color":
                    {
                        Amazon.VariationData.Color = cValue;
                        break;
                    }

                case "Amazon_Flavor":
                    {
                        Amazon.VariationData.Flavor = cValue;
                        break;
                    }

                case "CountryProducedIn":
                    {
                        Amazon.CountryProducedIn = cValue;
                        break;
                    }

                case "Ingredients":
                    {
                        Amazon.Ingredients = cValue;
                        break;
                    }

                case "NutritionalFacts":
                    {
                        Amazon.NutritionalFacts = cValue;
                        break;
                    }

                case "Warnings":
                    {
                        Amazon.Warnings = cValue;
                        break;
                    }

                case "Directions":
                    {
                        Amazon.Directions = cValue;
                        break;
                    }

                case "ItemPackageQuantity":
                    {
                        Amazon.ItemPackageQuantity = cValue;
                        break;
                    }

                case "NumberOfItems":
                    {
                        Amazon.NumberOfItems = cValue;
                        break;
                    }

                case "KosherCertification":
                    {
                        // These three fields receive the array built from tb by GetArray, not the
                        // trimmed text.
                        Amazon.KosherCertification = AmazonClassSave.GetArray(tb);
                        break;
                    }

                case "OrganicCertification":
                    {
                        Amazon.OrganicCertification = AmazonClassSave.GetArray(tb);
                        break;
                    }

                case "ItemSpecialty":
                    {
                        Amazon.ItemSpecialty = AmazonClassSave.GetArray(tb);
                        break;
                    }

                case "OuterDisplayPackageType":
                    {
                        // LocalizeString runs before decimal.TryParse, which uses the current
                        // culture; empty or non-numeric text is not stored.
                        if (decimal.TryParse(cylatroLocalizer.LocalizeString(cValue), out decimal displayLength))
                            Amazon.DisplayLength.Value = displayLength;
                        break;
                    }

                case "OuterDisplayPackageDimensions":
                    {
                        if (decimal.TryParse(cylatroLocalizer.LocalizeString(cValue), out decimal outerDisplayPackageDimensions))
                            Amazon.OuterDisplayPackageDimensions.Value = outerDisplayPackageDimensions;
                        break;
                    }

                case "DisplayVolume":
                    {
                        if (decimal.TryParse(cylatroLocalizer.LocalizeString(cValue), out decimal displayVolume))
                            Amazon.DisplayVolume.Value = displayVolume;
                        break;
                    }

                case "UnitCount":
                    {
                        // Trimmed text is stored as-is, and an empty string is stored too, unlike
                        // the decimal cases above.
                        Amazon.UnitCount.Value = cValue;
                        break;
                    }

                case "UnitCountUnitOfMeasure":
                    {
                        // Writes the same field as the UnitCount case in PushComboBoxValue, so
                        // whichever push runs last sets the unit.
                        Amazon.UnitCount.unitOfMeasure = cValue;
                        break;
                    }
            }

            // Unmatched names change nothing and still return true.
            return true;
        }
    }
}
