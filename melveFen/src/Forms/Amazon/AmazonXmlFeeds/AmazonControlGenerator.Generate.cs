/*
 * Builds Windows Forms group boxes for Amazon XML feed properties. Each box gets a caption from
 * dbAmazonXMLTranslation.LocalizeGUI and is tagged and named after the property key a.
 * GenerateRangeValue lays out a fixed grid of integer text boxes, each made by GenerateInt.
 * GenerateInternationalList walks the nested properties of a property's type by reflection, passes
 * each one to Generate and stacks the resulting controls vertically. Around those Generate calls
 * it sets or clears the static foundCombination flag, based on the key and on myCategory.
 */
using System.Reflection;
using System.Windows.Forms;
using prireTec.classes.solsaTecOLD;
using lormeDor;
using Point = System.Drawing.Point;
using TextBox = System.Windows.Forms.TextBox;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds {
    public static partial class AmazonControlGenerator {
        /// <summary>
        /// Being static, this flag keeps its value between calls and across every form built by
        /// this class. It starts false and is switched in GenerateInternationalList.
        /// </summary>
        private static bool foundCombination=false;

        #region "Generate"
        /// <summary>
        /// Returns an auto-sizing group box holding twenty text boxes from GenerateInt, all built
        /// from the same key and property. They sit in two columns at x 5 and x 200 and ten rows
        /// from y 25 to y 250 in steps of 25. For example, the seventh box sits at (5, 100) and the
        /// eighth beside it at (200, 100).
        /// </summary>
        private static GroupBox GenerateRangeValue(string a, PropertyInfo my_Property) {
            GroupBox theGroupBox = new GroupBox();

            TextBox myTextBox1 = null;
            TextBox myTextBox2 = null;

            TextBox myTextBox3 = null;
            TextBox myTextBox4 = null;

            TextBox myTextBox5 = null;
            TextBox myTextBox6 = null;

            TextBox myTextBox7 = null;
            TextBox myTextBox8 = null;

            TextBox myTextBox9 = null;
            TextBox myTextBox10 = null;

            TextBox myTextBox11 = null;
            TextBox myTextBox12 = null;


            TextBox myTextBox13 = null;
            TextBox myTextBox14 = null;

            TextBox myTextBox15 = null;
            TextBox myTextBox16 = null;


            TextBox myTextBox17 = null;
            TextBox myTextBox18 = null;


            TextBox myTextBox19 = null;
            TextBox myTextBox20 = null;

            // GrowAndShrink makes the box fit around its child controls, so no explicit Size is
            // set here.
            theGroupBox.AutoSize = true;
            theGroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            theGroupBox.Text = dbAmazonXMLTranslation.LocalizeGUI(a);
            theGroupBox.Tag = a;
            theGroupBox.Name = "group" + a;
            myTextBox1 = GenerateInt(a, my_Property);
            myTextBox1.Location = new Point(5, 25);
            myTextBox2 = GenerateInt(a, my_Property);
            myTextBox2.Location = new Point(200, 25);

            myTextBox3 = GenerateInt(a, my_Property);
            myTextBox3.Location = new Point(5, 50);
            myTextBox4 = GenerateInt(a, my_Property);
            myTextBox4.Location = new Point(200, 50);

            myTextBox5 = GenerateInt(a, my_Property);
            myTextBox5.Location = new Point(5, 75);
            myTextBox6 = GenerateInt(a, my_Property);
            myTextBox6.Location = new Point(200, 75);

            myTextBox7 = GenerateInt(a, my_Property);
            myTextBox7.Location = new Point(5, 100);
            myTextBox8 = GenerateInt(a, my_Property);
            myTextBox8.Location = new Point(200, 100);

            myTextBox9 = GenerateInt(a, my_Property);
            myTextBox9.Location = new Point(5, 125);
            myTextBox10 = GenerateInt(a, my_Property);
            myTextBox10.Location = new Point(200, 125);

            myTextBox11 = GenerateInt(a, my_Property);
            myTextBox11.Location = new Point(5, 150);
            myTextBox12 = GenerateInt(a, my_Property);
            myTextBox12.Location = new Point(200, 150);

            myTextBox13 = GenerateInt(a, my_Property);
            myTextBox13.Location = new Point(5, 175);
            myTextBox14 = GenerateInt(a, my_Property);
            myTextBox14.Location = new Point(200, 175);

            myTextBox15 = GenerateInt(a, my_Property);
            myTextBox15.Location = new Point(5, 200);
            myTextBox16 = GenerateInt(a, my_Property);
            myTextBox16.Location = new Point(200, 200);

            myTextBox17 = GenerateInt(a, my_Property);
            myTextBox17.Location = new Point(5, 225);
            myTextBox18 = GenerateInt(a, my_Property);
            myTextBox18.Location = new Point(200, 225);

            myTextBox19 = GenerateInt(a, my_Property);
            myTextBox19.Location = new Point(5, 250);
            myTextBox20 = GenerateInt(a, my_Property);
            myTextBox20.Location = new Point(200, 250);

            // The boxes are added row by row, left then right, so the Controls collection order
            // follows the on-screen reading order.
            theGroupBox.Controls.Add(myTextBox1);
            theGroupBox.Controls.Add(myTextBox2);

            theGroupBox.Controls.Add(myTextBox3);
            theGroupBox.Controls.Add(myTextBox4);

            theGroupBox.Controls.Add(myTextBox5);
            theGroupBox.Controls.Add(myTextBox6);

            theGroupBox.Controls.Add(myTextBox7);
            theGroupBox.Controls.Add(myTextBox8);

            theGroupBox.Controls.Add(myTextBox9);
            theGroupBox.Controls.Add(myTextBox10);

            theGroupBox.Controls.Add(myTextBox11);
            theGroupBox.Controls.Add(myTextBox12);

            theGroupBox.Controls.Add(myTextBox13);
            theGroupBox.Controls.Add(myTextBox14);

            theGroupBox.Controls.Add(myTextBox15);
            theGroupBox.Controls.Add(myTextBox16);

            theGroupBox.Controls.Add(myTextBox17);
            theGroupBox.Controls.Add(myTextBox18);

            theGroupBox.Controls.Add(myTextBox19);
            theGroupBox.Controls.Add(myTextBox20);


            return theGroupBox;
        }


        /// <summary>
        /// Returns a group box with one generated control per public property of my_Property's
        /// type, stacked top to bottom from (5, 25) with a 10 pixel gap below each. Properties for
        /// which Generate returns null take no space and do not advance the position.
        /// </summary>
        private static GroupBox GenerateInternationalList(string a, PropertyInfo my_Property) {
            GroupBox theGroupBox = new GroupBox();
            theGroupBox.Size = new System.Drawing.Size(100, 100);
            theGroupBox.AutoSize = true;
            theGroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            theGroupBox.Text = dbAmazonXMLTranslation.LocalizeGUI(a);
            theGroupBox.Tag = a;
            theGroupBox.Name = "group" + a;
            // Point is a struct, so advancing point.Y below does not move controls that were
            // already given it as their Location.
            var point = new Point(5, 25);
            foreach (PropertyInfo my_Property2 in my_Property.PropertyType.GetProperties()) {
                // For VariationData in the listed categories the shared flag is raised before
                // Generate runs, so it is already true while this nested property is generated.
                if (a == "VariationData") {
                    if (myCategory == "Spielzeug" || myCategory == "Bekleidung" || myCategory=="Schmuck") {
                        foundCombination = true;
                    }
                }

                Control generatedControl = Generate(my_Property2, my_Property2.Name);
                // For ParentChild in the listed categories the flag is cleared after Generate, so
                // the change affects later properties and later calls but not the control just
                // generated.
                if (a == "ParentChild") {
                    if (myCategory == "DVD" || myCategory == "Games" || myCategory=="Musik") {
                        foundCombination = false;
                    }

                    
                }
                if (generatedControl != null) {
                    generatedControl.Location = point;
                }
                if (generatedControl != null) {
                    theGroupBox.Controls.Add(generatedControl);
                    // Example: a 20 pixel high control placed at y 25 moves the next control to y
                    // 55.
                    point.Y = point.Y + generatedControl.Height + 10;
                }
            }
            // A group with exactly two controls is collapsed into a single row, placed at (5, 15)
            // and (210, 15), instead of the vertical stack.
            if (theGroupBox.Controls.Count == 2) {
                // Layout is suspended while controls are cleared, re-added and moved, so the
                // auto-sizing box does not lay out again after each step.
                theGroupBox.SuspendLayout();
                TextBox foundTextBox = null;
                ComboBox foundcComboBox = null;
                // If both controls are of the same kind, the last one seen wins and the other
                // finder stays null, which sends the code to the else branch below.
                foreach (Control control in theGroupBox.Controls) {
                    if (control is TextBox) {
                        foundTextBox = (TextBox) control;
                    }
                    if (control is ComboBox) {
                        foundcComboBox = (ComboBox) control;
                    }
                }
                
                // A text box and combo box pair is re-added in a fixed order, with the text box on
                // the left, so the row looks the same whichever property reflection listed first.
                if (foundTextBox != null && foundcComboBox != null) {
                    theGroupBox.Controls.Clear();
                    theGroupBox.Controls.Add(foundTextBox);
                    foundTextBox.Location = new Point(5, 15);
                    theGroupBox.Controls.Add(foundcComboBox);
                    foundcComboBox.Location = new Point(210, 15);
                } else {
                    theGroupBox.Controls[0].Location = new Point(5, 15);
                    theGroupBox.Controls[1].Location = new Point(210, 15);
                }
                theGroupBox.FlatStyle = FlatStyle.Flat;
                theGroupBox.ResumeLayout();
            }
            
            return theGroupBox;
        }




#endregion
    }
}
