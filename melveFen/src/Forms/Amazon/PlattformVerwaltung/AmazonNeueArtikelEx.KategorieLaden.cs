/*
 * Loads an Amazon product category into an editor panel on the new-article form, translates the
 * form's captions, and switches controls on or off by upload type. LoadCategory turns the chosen
 * text into a category key and builds the matching product object through
 * AmazonReflectionLoader.Allocate. It hands the key and the saved object to static fields on
 * AmazonControlGenerator, then fills the panel with controls built from the returned entries.
 * LocalizeDesign sets fixed captions, then walks tab pages and containers through LocalizeControl,
 * which recurses into child controls and rewrites labels, buttons and combo-box items through
 * dbAmazonXMLTranslation. UpdateUploadTypeControls enables one of two control groups depending on
 * a single integer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using melveFen.Forms.Amazon.AmazonXmlFeeds;
using melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonControlGeneratorClasses;
using prireTec.classes;

namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    public partial class AmazonNeueArtikelEx
    {
        /// <summary>
        /// Loads the category named by the given text. Every path ends with
        /// AmazonClassSave.AmazonClass set to mySave and the progress bar closed if it is running,
        /// including after a failure, when mySave may be null or the "nothing_found" string. Any
        /// exception inside the try, whatever its source, shows only errormessage in an error box.
        /// </summary>
        private void LoadCategory(string unnknown)
        {
            cOYLLBmq1eO.DroppedDown = false;
            // Lets pending window messages run, so the closed drop-down is repainted before the
            // blocking load starts.
            System.Windows.Forms.Application.DoEvents();
            talteNor.cylatroProgressbar.show("Lade Kategorie", "Lade Kategorie", true, false, "");
            // Empties the panel up front, so no controls of the previous category remain while
            // loading or after a failure.
            xksLlM77qTo.Controls.Clear();
            // Turns the passed text into the key compared against the ".Kategorie" strings below;
            // LocalizeControl uses the same GetKey call to map a combo item back to its key.
            cKategorie = prireTec.classes.dbAmazonXMLTranslation.GetKey(unnknown);

            // Stays null if no branch below matches the key.
            System.Collections.Generic.List<ReflectionLoaderReturnObject> myEntries = null;
            System.Object mySave = null;
            // Reset before the branches, so every Allocate call below receives null as its
            // subcategory; the subcategory actually used is read back from the loader after the
            // call.
            cSubKategorie = null;

            // Captured before the try, so the error box always shows the category key, not the
            // text of the exception that was thrown.
            string errormessage = cKategorie;


            try
            {
                // One branch per supported key. Each passes a fresh product object of the matching
                // class to Allocate and stores the key and the filled save object in
                // AmazonControlGenerator's static fields. A key with no branch leaves myEntries
                // null, so the Count check below throws and the catch shows the key.
                if (cKategorie == "ClothingAccessories.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.ClothingAccessories.ClothingAccessories(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "ClothingAccessories.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "Clothing.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.ProductClothing.Clothing(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "Clothing.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "FoodAndBeverages.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.FoodAndBeverages.FoodAndBeverages(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "FoodAndBeverages.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "Gourmet.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.Gourmet.Gourmet(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "Gourmet.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "Home.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.Home.Home(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "Home.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "HomeImprovement.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.HomeImprovement.HomeImprovement(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "HomeImprovement.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "Lighting.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.Lighting.Lighting(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "Lighting.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "MusicalInstruments.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.MusicalInstruments.MusicalInstruments(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "MusicalInstruments.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "Office.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.Office.Office(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "Office.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "PetSupplies.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.PetSupplies.PetSupplies(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "PetSupplies.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "Sports.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.Sports.Sports(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "Sports.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "SoftwareVideoGames.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.SoftwareVideoGames.SoftwareVideoGames(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "SoftwareVideoGames.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "Jewelry.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.Jewelry.Jewelry(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "Jewelry.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "ToysBaby.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.ToysBaby.ToysBaby(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "ToysBaby.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "AutoAccessory.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.AutoAccessory.AutoAccessory(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "AutoAccessory.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "TiresAndWheels.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.TiresAndWheels.TiresAndWheels(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "TiresAndWheels.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "Beauty.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.Beauty.Beauty(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "Beauty.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "CameraPhoto.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.CameraPhoto.CameraPhoto(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "CameraPhoto.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "ComputerElectronics.Kategorie")
                {
                    // Key and class name differ here, as for HealthPersonalCare.Kategorie, which
                    // uses Health.
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.ComputerElectronics.CE(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "ComputerElectronics.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "Wireless.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.Wireless.Wireless(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "Wireless.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "HealthPersonalCare.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.Health.Health(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "HealthPersonalCare.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "LargeAppliances.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.LargeAppliances.LargeAppliances(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "LargeAppliances.Kategorie";
                    AmazonControlGenerator.mySave = mySave;

                }
                else if (cKategorie == "Miscellaneous.Kategorie")
                {
                    myEntries = AmazonReflectionLoader.Allocate(new melveFen.Classes.plattformen.AmazonFeeds.Products.Miscellaneous.Miscellaneous(), out mySave, cSubKategorie);
                    AmazonControlGenerator.myCategory = "Miscellaneous.Kategorie";
                    AmazonControlGenerator.mySave = mySave;
                }




                // Allocate reports a missing category assignment by returning the string
                // "nothing_found" as the save object. Throwing here sends that case into the
                // catch, which shows errormessage rather than this exception text.
                if (mySave is string && (string) mySave == "nothing_found")
                {
                    throw new System.Exception("Keine Kategorie Zuweisung gefunden. " + mySave);
                }

                // Read from a static field on the loader, so it reflects the most recent Allocate
                // call.
                cSubKategorie = AmazonReflectionLoader.cSubKateogrie;
                
                // Cleared again right before adding, so the panel holds only the content control
                // added below.
                xksLlM77qTo.Controls.Clear();

                // An empty entry list leaves the panel empty without raising an error.
                if (myEntries.Count > 0)
                {
                    xksLlM77qTo.Controls.Add(AmazonBaseControlCreator.CreateContent(myEntries)); 
                     
                }
                // cFehlt is a static field on the generator. When it is non-null, its value is
                // placed on the clipboard, and the argument true keeps the data there after the
                // application exits. The user is then told to check those values by hand.
                if (AmazonControlGenerator.cFehlt != null)
                {
                    System.Windows.Forms.Clipboard.SetDataObject(AmazonControlGenerator.cFehlt, true);
                    privaNix.cylatroMessageBox.Show("Im geladenen Datensatz fehlen einige Werte die im aktuellen Template nicht gefunden werden. Diese Werte wurden in die Zwischenablage kopiert für eine manuelle Prüfung", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }

            }
            catch (System.Exception)
            {
                privaNix.cylatroMessageBox.Show(errormessage, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            // Runs after both success and failure, so the stored class object always matches this
            // call's mySave.
            AmazonClassSave.AmazonClass = mySave;
            // Guarded so close is called only while the bar is actually running.
            if (talteNor.cylatroProgressbar.ProgressRunning)
            {
                talteNor.cylatroProgressbar.close();
            }
        }

        #region Design   

        /// <summary>
        /// Translates one control, using its Name as the key, then recurses into its children.
        /// Controls with blank Text or a Name ending in "Menge" keep their text and items, but
        /// their children are still visited. A blank translation only writes a debug line; for a
        /// combo box it also leaves the items untranslated, because the combo branch is reached
        /// only after a non-blank translation.
        /// </summary>
        private void LocalizeControl(Control control)
        {
            string zusatz = "";
            if (control.Name.EndsWith("Kategorie"))
            {
                zusatz = " ";
            }

            if (!String.IsNullOrWhiteSpace(control.Text) && !control.Name.EndsWith("Menge"))
            {
                // Names ending in "Kategorie" get a trailing space. That space is whitespace, so a
                // missing translation for such a control still counts as blank in the check below.
                string translated = dbAmazonXMLTranslation.LocalizeGUI(control.Name) + zusatz;
                if (String.IsNullOrWhiteSpace(translated))
                {
                    Debug.WriteLine(String.Format("[DEBUG] - Kann nicht ändern: {0}", control.Text));
                }
                else if (control is Label || control is GroupBox || control is CheckBox)
                {
                    control.Text = translated;
                }
                else if (control is Button)
                {
                    control.Text = translated;
                }
                else if (control is ComboBox && control.Name != "CboCategory")
                {
                    ComboBox comboBox = (ComboBox)control;
                    // Saved before the items are replaced, because Items.Clear drops the
                    // selection.
                    int current = comboBox.SelectedIndex;

                    // These two combo boxes are excluded by reference, while CboCategory is
                    // excluded by name in the condition above.
                    if (comboBox != qjJLLgHcJEQ && comboBox != BBmLLGdc576)
                    {

                        // Each item is first mapped back to its key and then localized for the
                        // marketplace. Items that are already localized are therefore translated
                        // again from their key, not from the displayed text.
                        List<String> liste = new List<String>();
                        foreach (object obj in comboBox.Items)
                        {
                            liste.Add(dbAmazonXMLTranslation.GetKey(obj.ToString()));
                        }
                        comboBox.Items.Clear();
                        foreach (string s in liste)
                        {
                            try
                            {
                                // An item whose localization throws is dropped without notice, so
                                // the rebuilt list can be shorter than the original.
                                comboBox.Items.Add(dbAmazonXMLTranslation.LocalizeMarketPlaceValue(s));
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        // These two combo boxes hold cylatroComboBoxItem objects. The items are
                        // renamed in place instead of rebuilt, so the objects and their selection
                        // stay as they were.
                        foreach (talteNor.cylatroComboBoxItem a in comboBox.Items)
                        {
                            // Every item must be a cylatroComboBoxItem, or the foreach cast
                            // throws. A blank localization keeps the item's current name.
                            string manu = dbAmazonXMLTranslation.LocalizeMarketPlaceValue(a.Name);
                            if (!String.IsNullOrWhiteSpace(manu))
                            {
                                a.Name = manu;
                            }
                        }
                    }
                    // Restores the saved index only if it still fits. Example: five items with
                    // index 4 selected; if one item is dropped, four remain, 4 < 4 fails and
                    // nothing is selected. A saved index of -1 is passed back as -1.
                    if (comboBox.Items.Count > 0 && current < comboBox.Items.Count)
                        comboBox.SelectedIndex = current;
                }
            }


            // Children of combo boxes are not visited; every other control with children is walked
            // recursively, depth first.
            if (control.Controls.Count > 0 && !(control is ComboBox))
            {

                foreach (Control child in control.Controls)
                {
                    LocalizeControl(child);
                }
            }
        }


        /// <summary>
        /// Localizes each control on the page but not the page's own Text; LocalizeDesign sets the
        /// tab captions separately by name.
        /// </summary>
        private void LocalizeTabPage(TabPage page)
        {
            foreach (Control child in page.Controls)
            {
                LocalizeControl(child);
            }
        }


        /// <summary>
        /// Sets the window and header captions first, then the tab captions, then calls
        /// m1kLTZoa4O5. Last comes the recursive walk over eight roots. Controls outside those
        /// roots are not translated here.
        /// </summary>
        private void LocalizeDesign()
        {
            // The window and dLQLd3Wb4Sg share one translation key.
            this.Text = dbAmazonXMLTranslation.LocalizeGUI("$$AMAZON_NEUE_ARTIKEL_INITIAL");
            // ReSharper disable once PossibleNullReferenceException

            dLQLd3Wb4Sg.Text = dbAmazonXMLTranslation.LocalizeGUI("$$AMAZON_NEUE_ARTIKEL_INITIAL");


            // The German text itself is the lookup key here.
            dLQLd3Wb4Sg.Description = dbAmazonXMLTranslation.LocalizeGUI("Erstelle einen neuen Artikel");

            // Each control's own Name is its translation key. O3KLd56gml4 and PT7LdCxRYCm are also
            // passed to LocalizeControl below, which translates their Text again from the same
            // name.
            O3KLd56gml4.Text = dbAmazonXMLTranslation.LocalizeGUI(O3KLd56gml4.Name);
            PT7LdCxRYCm.Text = dbAmazonXMLTranslation.LocalizeGUI(PT7LdCxRYCm.Name);
            HPPLdDJnOmd.Text = dbAmazonXMLTranslation.LocalizeGUI(HPPLdDJnOmd.Name);
            VjALdFs9S8j.Text = dbAmazonXMLTranslation.LocalizeGUI(VjALdFs9S8j.Name);
            u6fLdxF1Gee.Text = dbAmazonXMLTranslation.LocalizeGUI(u6fLdxF1Gee.Name);
            gZNLdoms8Gq.Text = dbAmazonXMLTranslation.LocalizeGUI(gZNLdoms8Gq.Name);
            ax5LdipMR4w.Text = dbAmazonXMLTranslation.LocalizeGUI(ax5LdipMR4w.Name);

            m1kLTZoa4O5();

            LocalizeControl(XCvLdqKWtw1);
            LocalizeControl(PT7LdCxRYCm);
            LocalizeControl(O3KLd56gml4);
            LocalizeTabPage(VjALdFs9S8j);
            LocalizeTabPage(ax5LdipMR4w);
            LocalizeTabPage(gZNLdoms8Gq);
            LocalizeTabPage(HPPLdDJnOmd);
            LocalizeTabPage(u6fLdxF1Gee);
        }
        #endregion

        #region Ein- / Ausblendbare Steuerelemente - Design

        /// <summary>
        /// Enables exactly one of two control groups, based on the value from tckLd8oZqgg. For 52,
        /// g9xLLoOwP3y, BJULJ0JjEDk, DDkLJuslEoQ and siDLJxlZrlH are enabled and iNpLazWkVFi and
        /// lIxLast9bno are disabled. Any other value flips all six.
        /// </summary>
        private void UpdateUploadTypeControls()
        {
            int value = tckLd8oZqgg();
            if (value == 52)
            {
                g9xLLoOwP3y.Enabled = true;
                BJULJ0JjEDk.Enabled = true;
                DDkLJuslEoQ.Enabled = true;
                iNpLazWkVFi.Enabled = false;
                lIxLast9bno.Enabled = false;
                siDLJxlZrlH.Enabled = true;
            }
            else
            {
                g9xLLoOwP3y.Enabled = false;
                BJULJ0JjEDk.Enabled = false;
                DDkLJuslEoQ.Enabled = false;
                iNpLazWkVFi.Enabled = true;
                lIxLast9bno.Enabled = true;
                siDLJxlZrlH.Enabled = false;
            }

        }

        #endregion
    }
}
