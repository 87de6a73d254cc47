/*
 * Builds Windows Forms input controls for one named field and its PropertyInfo: text boxes,
 * drop-down lists filled by reflection from the public fields of a type, check boxes, and
 * GroupBoxes holding several identical text boxes or drop-downs in two columns. Each text box,
 * drop-down and check box carries an AmazonDynamicValdation in its Tag, built from the field name,
 * the control and the property. Each group box carries the plain field name in Tag and "cylatroGB"
 * plus that name as Name, so GetParentGroupBox can lead from any child back to its field. The
 * static myCategory must be set before CreateComboBox runs, because it picks the lists for
 * ClassificationData and AwardName.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security;
namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    public static partial class AmazonControlGenerator
    {
        /// <summary>
        /// Shared by every call in this class and compared by exact, case-sensitive string
        /// equality. Only "CLOTHING" and "BABY_PRODUCT" change what CreateComboBox builds; null or
        /// any other value takes the default path for those names.
        /// </summary>
        public static string myCategory;

        /// <summary>
        /// Walks up the parent chain to the nearest GroupBox ancestor. This is the box that the
        /// group builders below give the Name "cylatroGB" plus the field name and the plain field
        /// name as Tag. The result is never null. A control with no GroupBox anywhere above it gets
        /// a new, detached GroupBox named "ERROR", so callers should test for that name rather than
        /// for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GroupBox GetParentGroupBox(Control c)
        {
            // A null c throws a NullReferenceException here, before any GroupBox is returned.
            var parent = c.Parent;
            if (parent != null)
            {
                var isGroupBox = parent is GroupBox;
                if (!(isGroupBox))
                {
                    // Climbs one level per call. The recursive result is always a GroupBox (the
                    // real ancestor or the ERROR box from further up), so the cast below cannot
                    // fail.
                    parent = GetParentGroupBox(parent);
                }
                return (GroupBox)parent;
            }
            // Reached only when c has no parent at all, which ends the recursion for a chain with
            // no GroupBox above it.
            var errorBox = new GroupBox();
            errorBox.Name = "ERROR";
            return errorBox;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TextBox CreateTextBox(string name, PropertyInfo property)
        {
            var t = new TextBox();

            // Every text box made for one field gets this same Name, so siblings in a group cannot
            // be told apart by Name.
            t.Name = "cylatroTB" + name;
            t.Size = new Size(200, 20);

            // Validation is attached per control, so each box in a group has its own
            // AmazonDynamicValdation bound to that box.
            var validation = new AmazonDynamicValdation(name, t, property);
            t.Tag = validation;

            return t;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ComboBox CreateComboBox(string name, PropertyInfo property)
        {
            var c = new ComboBox();

            c.Name = "cylatroCB" + name;
            // DropDownList lets the user pick only from the items added below; typed text is not
            // possible.
            c.DropDownStyle = ComboBoxStyle.DropDownList;

            // ClassificationData gets the clothing rating list only while myCategory is
            // "CLOTHING". Otherwise it falls through the later name checks to the IsEnum test, and
            // it throws if the property is not an enum.
            if (name == "ClassificationData" && myCategory == "CLOTHING")
            {
                // The parameterless GetFields returns public instance and static fields alike.
                // Each field that passes the filter must be a constant, because
                // GetRawConstantValue throws for any field that is not a literal.
                foreach (FieldInfo field in typeof(melveFen.Classes.plattformen.AmazonFeeds.Products.ProductClothing.ClothingClassificationDataPerformanceRating).GetFields())
                {
                    // Skips every field whose name contains an underscore. On an enum type this
                    // also drops the instance field value__.
                    if (!(field.Name.Contains('_')))
                    {
                        // The item pairs the field name with its raw constant as text. For an enum
                        // member Red = 2 this gives ("Red", "2"); for a const string field it
                        // gives the string itself.
                        c.Items.Add(new talteNor.cylatroComboBoxItem(field.Name, field.GetRawConstantValue().ToString()));
                    }
                }
            }
            else if (name == "SafetyRating")
            {
                foreach (FieldInfo field in typeof(melveFen.Classes.plattformen.AmazonFeeds.Products.AutoAccessory.SafetyRating).GetFields())
                {
                    if (!(field.Name.Contains('_')))
                    {
                        c.Items.Add(new talteNor.cylatroComboBoxItem(field.Name, field.GetRawConstantValue().ToString()));
                    }
                }
            }
            else if (name == "USBOutput")
            {
                foreach (FieldInfo field in typeof(melveFen.Classes.plattformen.AmazonFeeds.Products.CameraPhoto.CamcorderUSBOutput).GetFields())
                {
                    if (!(field.Name.Contains('_')))
                    {
                        c.Items.Add(new talteNor.cylatroComboBoxItem(field.Name, field.GetRawConstantValue().ToString()));
                    }
                }
            }
            else if (name == "ToyAwardName")
            {
                // Public static fields only, filtered by name: any name containing "TOYS" is left
                // out of the list.
                foreach (FieldInfo field in typeof(melveFen.Classes.plattformen.AmazonFeeds.Products.ToysBaby.ToysBabyToyAwardName).GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (!(field.Name.Contains("TOYS")))
                    {
                        c.Items.Add(new talteNor.cylatroComboBoxItem(field.Name, field.GetRawConstantValue().ToString()));
                    }
                }
            }
            else if (name == "AwardName")
            {
                // Only the exact string "BABY_PRODUCT" selects the toy award list.
                if (myCategory == "BABY_PRODUCT")
                {

                    foreach (FieldInfo field in typeof(melveFen.Classes.plattformen.AmazonFeeds.Products.ToysBaby.ToysBabyToyAwardName).GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (!(field.Name.Contains("TOYS")))
                        {
                            c.Items.Add(new talteNor.cylatroComboBoxItem(field.Name, field.GetRawConstantValue().ToString()));
                        }
                    }
                }
                else
                {
                    foreach (FieldInfo field in typeof(melveFen.Classes.plattformen.AmazonFeeds.AmazonBase.LengthUnitOfMeasure).GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (!(field.Name.Contains("Age_")))
                        {
                            c.Items.Add(new talteNor.cylatroComboBoxItem(field.Name, field.GetRawConstantValue().ToString()));
                        }
                    }
                }
            }
            else if (property.PropertyType.IsEnum)
            {
                // BindingFlags Public | Static returns only the enum members and not the instance
                // field value__, so no name filter is needed here. Members come back in the order
                // reflection reports them.
                foreach (FieldInfo field in property.PropertyType.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    c.Items.Add(new talteNor.cylatroComboBoxItem(field.Name, field.GetRawConstantValue().ToString()));
                }

            }
            else
            {
                // A non-enum property with a name not handled above ends here. Callers must send
                // only such names to this method and to the drop-down groups.
                throw new Exception("Please handle");
            }

            // Built after the items are filled, so the validation object sees the finished list.
            var validation = new AmazonDynamicValdation(name, c, property);
            c.Tag = validation;

            return c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupBox CreateComboBoxGroupOf5(string name, PropertyInfo property)
        {
            var g = new GroupBox();
            // Each call repeats the reflection scan, so the five drop-downs hold separate but
            // equal item lists.
            var c1 = AmazonControlGenerator.CreateComboBox(name, property);
            var c2 = AmazonControlGenerator.CreateComboBox(name, property);
            var c3 = AmazonControlGenerator.CreateComboBox(name, property);
            var c4 = AmazonControlGenerator.CreateComboBox(name, property);
            var c5 = AmazonControlGenerator.CreateComboBox(name, property);

            // GrowAndShrink sizes the box to its children, so the row count alone decides its
            // height.
            g.AutoSize = true;
            g.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            g.Text = prireTec.classes.solsaTecOLD.dbAmazonXMLTranslation.LocalizeGUI(name);
            g.Tag = name;
            g.Name = "cylatroGB" + name;
            // Controls keep the order they are added in, c1 first. Because all five share one
            // Name, this index is what tells them apart.
            g.Controls.Add(c1);
            g.Controls.Add(c2);
            g.Controls.Add(c3);
            g.Controls.Add(c4);
            g.Controls.Add(c5);

            // Layout rule for child i (counting from 1): x is 5 when i is odd and 200 when i is
            // even, and y is 25 + 25 × ((i − 1) / 2) with integer division. For c5 that gives (5,
            // 75), alone on the third row.
            c1.Location = new Point(5, 25);
            c2.Location = new Point(200, 25);
            c3.Location = new Point(5, 50);
            c4.Location = new Point(200, 50);
            c5.Location = new Point(5, 75);

            return g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupBox CreateComboBoxGroupOf7(string name, PropertyInfo property)
        {
            var g = new GroupBox();
            // Same as the group of five, with two more drop-downs; c7 sits alone on the fourth row
            // at (5, 100).
            var c1 = AmazonControlGenerator.CreateComboBox(name, property);
            var c2 = AmazonControlGenerator.CreateComboBox(name, property);
            var c3 = AmazonControlGenerator.CreateComboBox(name, property);
            var c4 = AmazonControlGenerator.CreateComboBox(name, property);
            var c5 = AmazonControlGenerator.CreateComboBox(name, property);
            var c6 = AmazonControlGenerator.CreateComboBox(name, property);
            var c7 = AmazonControlGenerator.CreateComboBox(name, property);

            g.AutoSize = true;
            g.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            g.Text = prireTec.classes.solsaTecOLD.dbAmazonXMLTranslation.LocalizeGUI(name);
            g.Tag = name;
            g.Name = "cylatroGB" + name;
            g.Controls.Add(c1);
            g.Controls.Add(c2);
            g.Controls.Add(c3);
            g.Controls.Add(c4);
            g.Controls.Add(c5);
            g.Controls.Add(c6);
            g.Controls.Add(c7);

            c1.Location = new Point(5, 25);
            c2.Location = new Point(200, 25);
            c3.Location = new Point(5, 50);
            c4.Location = new Point(200, 50);
            c5.Location = new Point(5, 75);
            c6.Location = new Point(200, 75);
            c7.Location = new Point(5, 100);

            return g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static CheckBox CreateCheckBox(string name, PropertyInfo property)
        {
            var c = new CheckBox();

            // Returns null for any name containing "_Size_" and for the four listed names. These
            // are ordinal, case-sensitive tests: "Shoe_Size_Width" gets null, while "Size" still
            // gets a check box.
            if (!(name.Contains("_Size_")) && name != "MaterialType" && name != "CaseSize" && name != "IsProductGuidanceRatingRequired" && name != "Number")
            {
                // Uses the same "cylatroCB" prefix as the drop-downs, so a check box and a
                // drop-down for one field name would share a Name.
                c.Name = "cylatroCB" + name;
                c.Text = prireTec.classes.solsaTecOLD.dbAmazonXMLTranslation.LocalizeGUI(name);
                var validation = new AmazonDynamicValdation(name, c, property);
                c.Tag = validation;
                // AutoSize widens the check box to fit the localized text, whatever its length.
                c.AutoSize = true;

                return c;
            }
            else
            {
                // Callers must test for null before adding the result to a container.
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupBox CreateTextBoxGroupOf2(string name, PropertyInfo property)
        {
            var gb = new GroupBox();

            gb.AutoSize = true;
            gb.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gb.Text = prireTec.classes.solsaTecOLD.dbAmazonXMLTranslation.LocalizeGUI(name);
            gb.Tag = name;
            gb.Name = "cylatroGB" + name;

            // Two text boxes side by side on one row, at x 5 and x 200.
            var tb1 = CreateTextBox(name, property);
            var tb2 = AmazonControlGenerator.CreateTextBox(name, property);

            gb.Controls.Add(tb1);
            gb.Controls.Add(tb2);

            tb1.Location = new Point(5, 25);
            tb2.Location = new Point(200, 25);

            return gb;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupBox CreateTextBoxGroupOf3(string name, PropertyInfo property)
        {
            var gb = new GroupBox();

            gb.AutoSize = true;
            gb.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gb.Text = prireTec.classes.solsaTecOLD.dbAmazonXMLTranslation.LocalizeGUI(name);
            gb.Tag = name;
            gb.Name = "cylatroGB" + name;

            // Three text boxes fill the first row and then the left half of the second, at (5,
            // 50).
            var c1 = AmazonControlGenerator.CreateTextBox(name, property);
            var c2 = AmazonControlGenerator.CreateTextBox(name, property);
            var c3 = AmazonControlGenerator.CreateTextBox(name, property);

            gb.Controls.Add(c1);
            gb.Controls.Add(c2);
            gb.Controls.Add(c3);

            c1.Location = new Point(5, 25);
            c2.Location = new Point(200, 25);
            c3.Location = new Point(5, 50);

            return gb;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupBox CreateTextBoxGroupOf4(string name, PropertyInfo property)
        {
            var gb = new GroupBox();

            gb.AutoSize = true;
            gb.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gb.Text = prireTec.classes.solsaTecOLD.dbAmazonXMLTranslation.LocalizeGUI(name);
            gb.Tag = name;
            gb.Name = "cylatroGB" + name;

            var c1 = AmazonControlGenerator.CreateTextBox(name, property);
            var c2 = AmazonControlGenerator.CreateTextBox(name, property);
            var c3 = AmazonControlGenerator.CreateTextBox(name, property);
            var c4 = AmazonControlGenerator.CreateTextBox(name, property);

            gb.Controls.Add(c1);
            gb.Controls.Add(c2);
            gb.Controls.Add(c3);
            gb.Controls.Add(c4);

            c1.Location = new Point(5, 25);
            c2.Location = new Point(200, 25);
            c3.Location = new Point(5, 50);
            c4.Location = new Point(200, 50);

            return gb;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupBox CreateTextBoxGroupOf5(string name, PropertyInfo property)
        {
            var gb = new GroupBox();

            gb.AutoSize = true;
            gb.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gb.Text = prireTec.classes.solsaTecOLD.dbAmazonXMLTranslation.LocalizeGUI(name);
            gb.Tag = name;
            gb.Name = "cylatroGB" + name;

            var c1 = AmazonControlGenerator.CreateTextBox(name, property);
            var c2 = AmazonControlGenerator.CreateTextBox(name, property);
            var c3 = AmazonControlGenerator.CreateTextBox(name, property);
            var c4 = AmazonControlGenerator.CreateTextBox(name, property);
            var c5 = AmazonControlGenerator.CreateTextBox(name, property);

            gb.Controls.Add(c1);
            gb.Controls.Add(c2);
            gb.Controls.Add(c3);
            gb.Controls.Add(c4);
            gb.Controls.Add(c5);

            c1.Location = new Point(5, 25);
            c2.Location = new Point(200, 25);
            c3.Location = new Point(5, 50);
            c4.Location = new Point(200, 50);
            c5.Location = new Point(5, 75);

            return gb;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupBox CreateTextBoxGroupOf7(string name, PropertyInfo property)
        {
            var gb = new GroupBox();

            gb.AutoSize = true;
            gb.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gb.Text = prireTec.classes.solsaTecOLD.dbAmazonXMLTranslation.LocalizeGUI(name);
            gb.Tag = name;
            gb.Name = "cylatroGB" + name;

            var c1 = AmazonControlGenerator.CreateTextBox(name, property);
            var c2 = AmazonControlGenerator.CreateTextBox(name, property);
            var c3 = AmazonControlGenerator.CreateTextBox(name, property);
            var c4 = AmazonControlGenerator.CreateTextBox(name, property);
            var c5 = AmazonControlGenerator.CreateTextBox(name, property);
            var c6 = AmazonControlGenerator.CreateTextBox(name, property);
            var c7 = AmazonControlGenerator.CreateTextBox(name, property);

            gb.Controls.Add(c1);
            gb.Controls.Add(c2);
            gb.Controls.Add(c3);
            gb.Controls.Add(c4);
            gb.Controls.Add(c5);
            gb.Controls.Add(c6);
            gb.Controls.Add(c7);

            c1.Location = new Point(5, 25);
            c2.Location = new Point(200, 25);
            c3.Location = new Point(5, 50);
            c4.Location = new Point(200, 50);
            c5.Location = new Point(5, 75);
            c6.Location = new Point(200, 75);
            c7.Location = new Point(5, 100);

            return gb;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupBox CreateTextBoxGroupOf8(string name, PropertyInfo property)
        {
            var gb = new GroupBox();

            gb.AutoSize = true;
            gb.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gb.Text = prireTec.classes.solsaTecOLD.dbAmazonXMLTranslation.LocalizeGUI(name);
            gb.Tag = name;
            gb.Name = "cylatroGB" + name;

            var c1 = AmazonControlGenerator.CreateTextBox(name, property);
            var c2 = AmazonControlGenerator.CreateTextBox(name, property);
            var c3 = AmazonControlGenerator.CreateTextBox(name, property);
            var c4 = AmazonControlGenerator.CreateTextBox(name, property);
            var c5 = AmazonControlGenerator.CreateTextBox(name, property);
            var c6 = AmazonControlGenerator.CreateTextBox(name, property);
            var c7 = AmazonControlGenerator.CreateTextBox(name, property);
            var c8 = AmazonControlGenerator.CreateTextBox(name, property);

            gb.Controls.Add(c1);
            gb.Controls.Add(c2);
            gb.Controls.Add(c3);
            gb.Controls.Add(c4);
            gb.Controls.Add(c5);
            gb.Controls.Add(c6);
            gb.Controls.Add(c7);
            gb.Controls.Add(c8);

            c1.Location = new Point(5, 25);
            c2.Location = new Point(200, 25);
            c3.Location = new Point(5, 50);
            c4.Location = new Point(200, 50);
            c5.Location = new Point(5, 75);
            c6.Location = new Point(200, 75);
            c7.Location = new Point(5, 100);
            c8.Location = new Point(200, 100);

            return gb;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupBox CreateTextBoxGroupOf10(string name, PropertyInfo property)
        {
            var gb = new GroupBox();
            TextBox c1 = null;
            TextBox c2 = null;
            TextBox c3 = null;
            TextBox c4 = null;
            TextBox c5 = null;
            TextBox c6 = null;
            TextBox c7 = null;
            TextBox c8 = null;
            TextBox c9 = null;
            TextBox c10 = null;

            gb.AutoSize = true;
            gb.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gb.Text = prireTec.classes.solsaTecOLD.dbAmazonXMLTranslation.LocalizeGUI(name);
            gb.Tag = name;
            gb.Name = "cylatroGB" + name;

            c1 = AmazonControlGenerator.CreateTextBox(name, property);
            c2 = AmazonControlGenerator.CreateTextBox(name, property);
            c3 = AmazonControlGenerator.CreateTextBox(name, property);
            c4 = AmazonControlGenerator.CreateTextBox(name, property);
            c5 = AmazonControlGenerator.CreateTextBox(name, property);
            c6 = AmazonControlGenerator.CreateTextBox(name, property);
            c7 = AmazonControlGenerator.CreateTextBox(name, property);
            c8 = AmazonControlGenerator.CreateTextBox(name, property);
            c9 = AmazonControlGenerator.CreateTextBox(name, property);
            c10 = AmazonControlGenerator.CreateTextBox(name, property);

            // Locations are set before the boxes are added. Location is measured against the
            // group's client area in either case, so the layout is the same as in the smaller
            // groups.
            c1.Location = new Point(5, 25);
            c2.Location = new Point(200, 25);
            c3.Location = new Point(5, 50);
            c4.Location = new Point(200, 50);
            c5.Location = new Point(5, 75);
            c6.Location = new Point(200, 75);
            c7.Location = new Point(5, 100);
            c8.Location = new Point(200, 100);
            c9.Location = new Point(5, 125);
            c10.Location = new Point(200, 125);

            // The add order fixes the index of each box in gb.Controls, c1 at 0 through c10 at 9.
            gb.Controls.Add(c1);
            gb.Controls.Add(c2);
            gb.Controls.Add(c3);
            gb.Controls.Add(c4);
            gb.Controls.Add(c5);
            gb.Controls.Add(c6);
            gb.Controls.Add(c7);
            gb.Controls.Add(c8);
            gb.Controls.Add(c9);
            gb.Controls.Add(c10);

            return gb;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupBox CreateTextBoxGroupOf18(string name, PropertyInfo property)
        {
            var gb = new GroupBox();
            TextBox c1 = null;
            TextBox c2 = null;
            TextBox c3 = null;
            TextBox c4 = null;
            TextBox c5 = null;
            TextBox c6 = null;
            TextBox c7 = null;
            TextBox c8 = null;
            TextBox c9 = null;
            TextBox c10 = null;
            TextBox c11 = null;
            TextBox c12 = null;
            TextBox c13 = null;
            TextBox c14 = null;
            TextBox c15 = null;
            TextBox c16 = null;
            TextBox c17 = null;
            TextBox c18 = null;

            gb.AutoSize = true;
            gb.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gb.Text = prireTec.classes.solsaTecOLD.dbAmazonXMLTranslation.LocalizeGUI(name);
            gb.Tag = name;
            gb.Name = "cylatroGB" + name;

            // Each box is placed right after it is created. Nine full rows run from y 25 to y 225,
            // and the auto-sized group grows to hold them.
            c1 = AmazonControlGenerator.CreateTextBox(name, property);
            c1.Location = new Point(5, 25);
            c2 = AmazonControlGenerator.CreateTextBox(name, property);
            c2.Location = new Point(200, 25);
            c3 = AmazonControlGenerator.CreateTextBox(name, property);
            c3.Location = new Point(5, 50);
            c4 = AmazonControlGenerator.CreateTextBox(name, property);
            c4.Location = new Point(200, 50);
            c5 = AmazonControlGenerator.CreateTextBox(name, property);
            c5.Location = new Point(5, 75);
            c6 = AmazonControlGenerator.CreateTextBox(name, property);
            c6.Location = new Point(200, 75);
            c7 = AmazonControlGenerator.CreateTextBox(name, property);
            c7.Location = new Point(5, 100);
            c8 = AmazonControlGenerator.CreateTextBox(name, property);
            c8.Location = new Point(200, 100);
            c9 = AmazonControlGenerator.CreateTextBox(name, property);
            c9.Location = new Point(5, 125);
            c10 = AmazonControlGenerator.CreateTextBox(name, property);
            c10.Location = new Point(200, 125);
            c11 = AmazonControlGenerator.CreateTextBox(name, property);
            c11.Location = new Point(5, 150);
            c12 = AmazonControlGenerator.CreateTextBox(name, property);
            c12.Location = new Point(200, 150);
            c13 = AmazonControlGenerator.CreateTextBox(name, property);
            c13.Location = new Point(5, 175);
            c14 = AmazonControlGenerator.CreateTextBox(name, property);
            c14.Location = new Point(200, 175);
            c15 = AmazonControlGenerator.CreateTextBox(name, property);
            c15.Location = new Point(5, 200);
            c16 = AmazonControlGenerator.CreateTextBox(name, property);
            c16.Location = new Point(200, 200);
            c17 = AmazonControlGenerator.CreateTextBox(name, property);
            c17.Location = new Point(5, 225);
            c18 = AmazonControlGenerator.CreateTextBox(name, property);
            c18.Location = new Point(200, 225);

            // As in the other groups, this order gives c1 index 0 and c18 index 17 in gb.Controls,
            // the only difference between boxes that share one Name.
            gb.Controls.Add(c1);
            gb.Controls.Add(c2);
            gb.Controls.Add(c3);
            gb.Controls.Add(c4);
            gb.Controls.Add(c5);
            gb.Controls.Add(c6);
            gb.Controls.Add(c7);
            gb.Controls.Add(c8);
            gb.Controls.Add(c9);
            gb.Controls.Add(c10);
            gb.Controls.Add(c11);
            gb.Controls.Add(c12);
            gb.Controls.Add(c13);
            gb.Controls.Add(c14);
            gb.Controls.Add(c15);
            gb.Controls.Add(c16);
            gb.Controls.Add(c17);
            gb.Controls.Add(c18);

            return gb;
        }
    }
}
