/*
 * Keeps a list of binding entries that pair WinForms controls with member names, plus a list of
 * bound objects of which one is active. The bindControl overloads add one entry per control, and
 * loadIntoControl reads each entry's source member from the active object as a string and converts
 * it for that control type. setInObject sends an edited string back to the active object. The
 * active object is picked either automatically, as the first added object while
 * bActivateFirstObject is true, or explicitly by setActiveObject from key members. The key list
 * stored there also decides which item the list-mode combo boxes select. Every load branch except
 * the list-filling combo box modes reads from the active object, so objects must be added or
 * activated before loadIntoControls runs.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;

using prireTec;

namespace talteNor.cylatroForm
{
    /// <summary>
    /// Connects form controls to members of the active cylatroObject among the bound objects.
    /// loadIntoControls pushes values into the controls, and setInObject writes edits back.
    /// </summary>
    public class cylatroDataBinding
    {
        /// <summary>
        /// Object whose members every load reads and every write-back sets; null until
        /// addBoundObject or setActiveObject assigns one.
        /// </summary>
        private prireTec.cylatroObject oActiveObject;
        /// <summary>
        /// Entries kept in registration order: loadIntoControls walks them in this order, and
        /// lookups by control return the first entry found for that control.
        /// </summary>
        private List<cylatroDataBindingControl> lDataBindingControls = new List<cylatroDataBindingControl>();
        /// <summary>
        /// Every object bound here; list-mode combo boxes take their items from it and
        /// setActiveObject searches it for a match.
        /// </summary>
        private cylatroObjectList<cylatroObject> lBoundObjects = new cylatroObjectList<cylatroObject>();
        /// <summary>
        /// While true, the first added object becomes active, and list-mode combo boxes select
        /// index 0 when no key list is set. Changing it affects only later adds and loads.
        /// </summary>
        private bool bActivateFirstObject = true;
        /// <summary>
        /// Key members of the object last chosen by setActiveObject; while non-empty, list-mode
        /// combo boxes select the matching item instead of the first. Starts empty, so first-item
        /// selection applies until a key is set.
        /// </summary>
        private List<cylatroMember> lMemberActivePKs = new List<cylatroMember>();


        #region public methods

        /// <summary>
        /// Overloads with an oDataBinding parameter record a separate destination binding; the
        /// shorter overloads pass this and reuse the source member as destination.
        /// </summary>
        public void bindControl(TextBox oCtrl, string cMemberSource, cylatroDataBinding oDataBinding, string cMemberDestination, cylatroDataValidation oDataValidation)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource, oDataBinding, cMemberDestination, oDataValidation));
        }
        public void bindControl(TextBox oCtrl, string cMemberSource)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource, this, cMemberSource));
        }
        /// <summary>
        /// Marks the entry for rounding, which makes loadIntoControl round the value and then stop
        /// loading into this box after the first successful write.
        /// </summary>
        public void bindControl(TextBox oCtrl, string cMemberSource, int nNumberDigitsToRoundTo)
        {
            cylatroDataBindingControl ctrl = new cylatroDataBindingControl(this, oCtrl, cMemberSource, this, cMemberSource);
            ctrl.Round = true;
            ctrl.NumberDigitsToRoundTo = nNumberDigitsToRoundTo;
            lDataBindingControls.Add(ctrl);
        }
        public void bindControl(TextBox oCtrl, string cMemberSource, cylatroDataValidation oDataValidation)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource, this, cMemberSource, oDataValidation));
        }
        /// <summary>
        /// Read-only overloads give the entry no destination binding or member.
        /// </summary>
        public void bindReadOnlyControl(TextBox oCtrl, string cMemberSource)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource));
        }


        public void bindControl(CheckBox oCtrl, string cMemberSource, cylatroDataBinding oDataBinding, string cMemberDestination, cylatroDataValidation oDataValidation)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource, oDataBinding, cMemberDestination, oDataValidation));
        }
        public void bindControl(CheckBox oCtrl, string cMemberSource)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource, this, cMemberSource));
        }
        public void bindReadOnlyControl(CheckBox oCtrl, string cMemberSource)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource));
        }

        /// <summary>
        /// On load the button is checked only when the member's string equals
        /// oValueToSetForRadioButtonDestination exactly.
        /// </summary>
        public void bindControl(RadioButton oCtrl, string cMemberSourceDestination, string oValueToSetForRadioButtonDestination)
        {
            bindControl(oCtrl, cMemberSourceDestination, this, cMemberSourceDestination, oValueToSetForRadioButtonDestination);
        }
        public void bindControl(RadioButton oCtrl, string cMemberSource, cylatroDataBinding oDataBinding, string cMemberDestination, string oValueToSetForRadioButtonDestination)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource, oDataBinding, cMemberDestination, oValueToSetForRadioButtonDestination));
        }


        public void bindControl(Label oCtrl, string cMemberSource)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource, this, cMemberSource));
        }
        public void bindControl(GroupBox oCtrl, string cMemberSource)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource, this, cMemberSource));
        }


        #region cylatroComboBoxExt

        public void bindControl(cylatroComboBoxExt oCtrl, string cMemberShow, string cMemberData, cylatroDataBinding oDataBinding, string cMemberDestination, cylatroDataBindingControl.comboBoxMode oComboBoxMode)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberShow, cMemberData, oDataBinding, cMemberDestination, oComboBoxMode));
        }
        public void bindControl(cylatroComboBoxExt oCtrl, string cMemberShow, cylatroDataBinding oDataBindingActivator, string cMemberNameSource, string cMemberNameDestination, cylatroDataBindingControl.comboBoxMode oComboBoxMode)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberShow, oDataBindingActivator, cMemberNameSource, cMemberNameDestination, oComboBoxMode));
        }
        public void bindControl(cylatroComboBoxExt oCtrl, string cMemberShow, string cMemberData, string cMemberSourceDestination, cylatroDataBindingControl.comboBoxMode oComboBoxMode)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberShow, cMemberData, cMemberSourceDestination, oComboBoxMode));
        }
        /// <summary>
        /// Takes the shown and data member names from the combo box's own LabelMemberName and
        /// LabelMemberData.
        /// </summary>
        public void bindControl(cylatroComboBoxExt oCtrl, string cMemberSourceDestination, cylatroDataBindingControl.comboBoxMode oComboBoxMode)
        {
            bindControl(oCtrl, oCtrl.LabelMemberName, oCtrl.LabelMemberData, cMemberSourceDestination, oComboBoxMode);
        }

        #endregion cylatroComboBoxExt

        #region cylatroComboBoxAmazon

        public void bindControl(cylatroComboBoxAmazon oCtrl, string cMemberShow, string cMemberData, cylatroDataBinding oDataBinding, string cMemberDestination)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberShow, cMemberData, oDataBinding, cMemberDestination));
        }
        public void bindControl(cylatroComboBoxAmazon oCtrl, string cMemberShow, cylatroDataBinding oDataBindingActivator, string cMemberNameSource, string cMemberNameDestination)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberShow, oDataBindingActivator, cMemberNameSource, cMemberNameDestination));
        }

        #endregion cylatroComboBoxAmazon


        public void bindControl(NumericUpDown oCtrl, string cMemberSource, cylatroDataBinding oDataBinding, string cMemberDestination, cylatroDataValidation oDataValidation)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource, oDataBinding, cMemberDestination, oDataValidation));
        }
        public void bindControl(NumericUpDown oCtrl, string cMemberSource)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource, this, cMemberSource));
        }
        public void bindReadOnlyControl(NumericUpDown oCtrl, string cMemberSource)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource));
        }


        public void bindControl(DateTimePicker oCtrl, string cMemberSourceDestination)
        {
            bindControl(oCtrl, cMemberSourceDestination, this, cMemberSourceDestination);
        }
        public void bindControl(DateTimePicker oCtrl, string cMemberSource, cylatroDataBinding oDataBinding, string cMemberDestination)
        {
            lDataBindingControls.Add(new cylatroDataBindingControl(this, oCtrl, cMemberSource, oDataBinding, cMemberDestination));
        }


        /// <summary>
        /// Adds a prebuilt entry as given. No overload checks for duplicates: two entries for one
        /// control are both loaded, but lookups by control see only the first.
        /// </summary>
        public void bindControl(cylatroDataBindingControl oDataBindingControl)
        {
            lDataBindingControls.Add(oDataBindingControl);
        }


        /// <summary>
        /// Iterates a copy because removing from the list being enumerated would make foreach throw
        /// InvalidOperationException. Every entry for the control is removed, matched by reference.
        /// </summary>
        public void unbindControl(Control oControl)
        {
            List<cylatroDataBindingControl> lDataBindingControlsTemp = new List<cylatroDataBindingControl>(lDataBindingControls);
            foreach (cylatroDataBindingControl oDataBindingControl in lDataBindingControlsTemp)
            {
                if (oDataBindingControl.Control == oControl)  // Gleiche Referenz - gleiches Control
                {
                    lDataBindingControls.Remove(oDataBindingControl);
                }
            }
        }


        /// <summary>
        /// Picks the conversion by the control's runtime type in this fixed order; a control of any
        /// other type is skipped without a message.
        /// </summary>
        public void loadIntoControl(cylatroDataBindingControl oDataBindingControl)
        {
            if (oDataBindingControl.Control is TextBox)
            {
                string oValue;
                Debug.WriteLine("Textbox gebunden: " + oDataBindingControl.Control.Name);
                oValue = oActiveObject.get(oDataBindingControl.MemberSource, true);
                // -- Das AllowLoadIntoControl muss bei jedem Schreibzugriff auf ein Control ausgewertet werden
                if (oDataBindingControl.AllowLoadIntoControl)
                {
                    // Runden, falls gewuenscht
                    if (oDataBindingControl.Round)
                    {
                        // Rounds half away from zero, so "2.5" with 0 digits becomes 3 rather than
                        // banker's 2; the result is turned back into text by double.ToString in
                        // the current culture.
                        oValue = (Math.Round(cylatroLocalizer.LocalizeDouble(oValue), oDataBindingControl.NumberDigitsToRoundTo, MidpointRounding.AwayFromZero)).ToString();
                    }
                    // For rounding entries the flag is cleared right after this write, so only the
                    // first load fills the box and later loads leave its text alone until
                    // AllowLoadIntoControl is set again.
                    oDataBindingControl.Control.Text = oValue;
                    // Setze Wert des DataBindingControl zurueck 
                    if (oDataBindingControl.Round) oDataBindingControl.AllowLoadIntoControl = false;

                }
            }
            else if (oDataBindingControl.Control is cylatroComboBoxAmazon)
            {
                // The item list is rebuilt from all bound objects on every load, so objects added
                // since the last load show up here.
                Debug.WriteLine("cylatroComboBoxAmazon gebunden: " + oDataBindingControl.Control.Name);
                ((cylatroComboBoxAmazon)(oDataBindingControl.Control)).setItems(this.lBoundObjects.getObjectList(), oDataBindingControl.MemberSource);
                ((cylatroComboBoxAmazon)(oDataBindingControl.Control)).updateItems();

                // -- Selektieren eines bestimmten Items
                if (lMemberActivePKs.Count > 0)
                {
                    // A stored key list takes priority over first-item selection.
                    Debug.WriteLine("cylatroComboBoxAmazon select anhand members: " + oDataBindingControl.Control.Name);
                    ((cylatroComboBoxAmazon)(oDataBindingControl.Control)).selectItem(lMemberActivePKs);
                }
                else if (this.bActivateFirstObject && ((cylatroComboBoxAmazon)(oDataBindingControl.Control)).Items.Count > 0)
                {
                    // Index 0 is set only when first-object activation is on and the list is not
                    // empty; an empty list leaves the selection as it is.
                    Debug.WriteLine("cylatroComboBoxAmazon select first obj: " + oDataBindingControl.Control.Name);
                    // -- Es gibt einen ersten Eintrag 
                    // -- SelectedIndex setzen, damit erster Eintrag aktiviert wird - Trigger selectedIndexChanged ausloesen
                    ((cylatroComboBoxAmazon)(oDataBindingControl.Control)).SelectedIndex = 0;
                }
            }
            else if (oDataBindingControl.Control is cylatroComboBoxExt)
            {
                Debug.WriteLine("cylatroComboBoxExt gebunden: " + oDataBindingControl.Control.Name);
                // Simple mode does not rebuild items; it selects the entry whose MemberData value
                // equals the active object's MemberDestination (not MemberSource) value. Modes
                // other than Simple and Advanced do nothing here.
                if (oDataBindingControl.ComboBoxMode == cylatroDataBindingControl.comboBoxMode.Simple)
                {
                    ((cylatroComboBoxExt)(oDataBindingControl.Control)).selectItem(oDataBindingControl.MemberData, this.ActiveObject.get(oDataBindingControl.MemberDestination, true));
                }
                else if (oDataBindingControl.ComboBoxMode == cylatroDataBindingControl.comboBoxMode.Advanced)
                {
                    ((cylatroComboBoxExt)(oDataBindingControl.Control)).setItems(this.lBoundObjects.getObjectList(), oDataBindingControl.MemberSource);

                    ((cylatroComboBoxExt)(oDataBindingControl.Control)).updateItems();

                    // Same priority as the other combo box: stored keys first, then index 0 if
                    // allowed and items exist.
                    if (lMemberActivePKs.Count > 0)
                    {
                        Debug.WriteLine("cylatroComboBoxExt select anhand members: " + oDataBindingControl.Control.Name);
                        ((cylatroComboBoxExt)(oDataBindingControl.Control)).selectItem(lMemberActivePKs);
                    }
                    else if (this.bActivateFirstObject && ((cylatroComboBoxExt)(oDataBindingControl.Control)).Items.Count > 0)
                    {
                        Debug.WriteLine("cylatroComboBoxExt select first obj: " + oDataBindingControl.Control.Name);
                        // -- Es gibt einen ersten Eintrag 
                        // -- SelectedIndex setzen, damit erster Eintrag aktiviert wird - Trigger selectedIndexChanged ausloesen
                        ((cylatroComboBoxExt)(oDataBindingControl.Control)).SelectedIndex = 0;
                    }
                }
            }
            else if (oDataBindingControl.Control is NumericUpDown)
            {
                Debug.WriteLine("NumericUpDown gebunden: " + oDataBindingControl.Control.Name);
                
                decimal nText;
                nText = 0;
                // Empty or unparsable text leaves the value at 0, since TryParse writes 0 to its
                // out argument on failure; parsing follows the current culture. A result outside
                // the control's Minimum and Maximum makes the Value setter throw
                // ArgumentOutOfRangeException.
                if (!String.IsNullOrEmpty(oActiveObject.get(oDataBindingControl.MemberSource, true)))
                {
                    decimal.TryParse(oActiveObject.get(oDataBindingControl.MemberSource, true), out nText);
                }

                ((NumericUpDown)(oDataBindingControl.Control)).Value = nText;
            }
            else if (oDataBindingControl.Control is CheckBox)
            {
                Debug.WriteLine("CheckBox gebunden: " + oDataBindingControl.Control.Name);
                // Only the exact strings "Y" and "1" check the box; "y", "true", "0", empty or
                // null all leave it unchecked.
                if (oActiveObject.get(oDataBindingControl.MemberSource, true) == "Y" || oActiveObject.get(oDataBindingControl.MemberSource, true) == "1")
                {
                    ((CheckBox)(oDataBindingControl.Control)).Checked = true;
                }
                else
                {
                    ((CheckBox)(oDataBindingControl.Control)).Checked = false;
                }
            }
            else if (oDataBindingControl.Control is Label)
            {
                // Shows the raw member string with no formatting.
                Debug.WriteLine("Label gebunden: " + oDataBindingControl.Control.Name);
                ((Label)(oDataBindingControl.Control)).Text = oActiveObject.get(oDataBindingControl.MemberSource, true);
            }
            else if (oDataBindingControl.Control is GroupBox)
            {
                // The member string becomes the group box caption.
                Debug.WriteLine("GroupBox gebunden: " + oDataBindingControl.Control.Name);
                ((GroupBox)(oDataBindingControl.Control)).Text = oActiveObject.get(oDataBindingControl.MemberSource, true);
            }
            else if (oDataBindingControl.Control is RadioButton)
            {
                ((RadioButton)(oDataBindingControl.Control)).Checked = (oActiveObject.get(oDataBindingControl.MemberSource, true) == oDataBindingControl.ValueToSetForRadioButtonDestination);
                // The comparison is ordinal string equality, so case or spacing differences leave
                // the button unchecked.
                Debug.WriteLine("RadioButton gebunden: " + oDataBindingControl.Control.Name);
            }
            else if (oDataBindingControl.Control is DateTimePicker)
            {
                DateTime dDate;
                // An empty or unparsable date shows the current time instead; the object itself is
                // not changed by this fallback.
                if (!DateTime.TryParse(oActiveObject.get(oDataBindingControl.MemberSource, true), out dDate))
                {
                    dDate = DateTime.Now;
                }
                ((DateTimePicker)(oDataBindingControl.Control)).Value = dDate;
                Debug.WriteLine("DateTimePicker gebunden: " + oDataBindingControl.Control.Name);
            }
        }


        /// <summary>
        /// Loads every entry in registration order; the first entry that needs the active object
        /// fails if none is set.
        /// </summary>
        public void loadIntoControls()
        {
            foreach (cylatroDataBindingControl oDataBindingControl in lDataBindingControls)
            {
                loadIntoControl(oDataBindingControl);
            }
        }

        /// <summary>
        /// Loads only the first entry bound to the control, matched by reference; an unbound
        /// control is ignored.
        /// </summary>
        public void loadIntoControl(Control ctrl)
        {
            foreach (cylatroDataBindingControl oDataBindingControl in lDataBindingControls)
            {
                if(oDataBindingControl.Control == ctrl)
                {
                    loadIntoControl(oDataBindingControl);
                    break;
                }
            }
        }


        /// <summary>
        /// A new object becomes active only if none is active yet and first-object activation is
        /// on; later adds never replace it.
        /// </summary>
        public void addBoundObject(cylatroObject oObject)
        {
            lBoundObjects.Add(oObject);
            if (this.oActiveObject == null && bActivateFirstObject) this.oActiveObject = oObject;
        }

        /// <summary>
        /// The candidate is the first element of the passed list, not of all bound objects; an
        /// empty list adds nothing and activates nothing.
        /// </summary>
        public void addBoundObject(List<cylatroObject> lObject)
        {
            foreach (cylatroObject oObject in lObject)
            {
                lBoundObjects.Add(oObject);
            }
            if (this.oActiveObject == null && lObject.Count > 0 && bActivateFirstObject) this.oActiveObject = lObject[0];
        }

        /// <summary>
        /// A null list is ignored; otherwise its plain object list goes through the overload above.
        /// </summary>
        public void addBoundObject<T>(cylatroObjectList<T> lObject) where T : cylatroObject, new()
        {
            if (lObject != null)
            {
                addBoundObject(lObject.getObjectList());
            }
        }


        /// <summary>
        /// On success the passed list itself is stored, not a copy, so later changes by the caller
        /// to that list also change combo box selection. On failure the active object and stored
        /// keys stay unchanged, and the message goes to debug output and a modal message box.
        /// </summary>
        public void setActiveObject(List<cylatroMember> lMemberActivePKs)
        {
            // -- Aktives BindingObject richtig bestimmen

            cylatroObject oObject = this.lBoundObjects.getObject(lMemberActivePKs);
            if (oObject != null)
            {
                this.oActiveObject = oObject;
                this.lMemberActivePKs = lMemberActivePKs;
            }
            else
            {
                // Concatenating this calls ToString, so the message describes the currently active
                // object, not the one sought.
                string cError = "Konnte ActiveObject nicht setzen! " + this + " mit: ";
                foreach (cylatroMember member in lMemberActivePKs)
                {
                    cError += member.getName() + ":" + member.getWert() + " - ";
                }
                Debug.WriteLine(cError);
                MessageBox.Show(cError);
            }
        }

        // Auflistung von zu bindendem ActiveObject aufbauen ueber Dictionary (Gleiche Idee wie lMemberActivePKs-Liste: setActiveObject( List<cylatroMember> lMemberActivePKs) )

        public void setActiveObject(Dictionary<string, string> dictMemberValues)
        {
            // On success the found object's own getPKs replace the stored keys, so combo box
            // selection uses key members even though the lookup used arbitrary member values.
            cylatroObject oObject = this.lBoundObjects.getObject(dictMemberValues);
            if (oObject != null)
            {
                this.oActiveObject = oObject;
                this.lMemberActivePKs = this.oActiveObject.getPKs();
            }
            else
            {
                string cError = "Konnte ActiveObject nicht setzen! " + this + " mit: ";
                foreach (KeyValuePair<string, string> member in dictMemberValues)
                {
                    cError += member.Key + ":" + member.Value + " - ";
                }
                Debug.WriteLine(cError);
                MessageBox.Show(cError);
            }
        }

        #endregion public methods


        #region Eigenschaften

        /// <summary>
        /// Read-only; only addBoundObject and setActiveObject change it.
        /// </summary>
        public cylatroObject ActiveObject
        {
            get
            {
                return this.oActiveObject;
            }
        }
        public bool ActivateFirstObject
        {
            get
            {
                return this.bActivateFirstObject;
            }
            set
            {
                this.bActivateFirstObject = value;
            }
        }
        /// <summary>
        /// Returns the live list, so callers that add or remove entries change what
        /// loadIntoControls and setInObject see.
        /// </summary>
        public List<cylatroDataBindingControl> DataBindingControls
        {
            get
            {
                return this.lDataBindingControls;
            }
        }
        /// <summary>
        /// Returns the live list; objects added here bypass addBoundObject and so never become
        /// active automatically.
        /// </summary>
        public cylatroObjectList<cylatroObject> BoundObjects
        {
            get
            {
                return this.lBoundObjects;
            }
        }

        #endregion Eigenschaften

        
        #region private methods


        /// <summary>
        /// Returns the first entry whose control is the same reference, or null when the control is
        /// not bound.
        /// </summary>
        public cylatroDataBindingControl getDataBindingControl(Control oControl)
        {
            foreach (cylatroDataBindingControl oDataBindingControl in lDataBindingControls)
            {
                if (oDataBindingControl.Control == oControl)
                {
                    return oDataBindingControl;
                }
            }
            return null;
        }


        /// <summary>
        /// An unbound control makes this a no-op; bReflectInControl is passed through unchanged to
        /// the object's set.
        /// </summary>
        public void setInObject(Control oControl, string cValue, bool bReflectInControl)
        {
            cylatroDataBindingControl oDataBindingControl = getDataBindingControl(oControl);
            if (oDataBindingControl == null) return;

            // The value goes to MemberDestination of the active object, even when the binding
            // names another cylatroDataBinding as its destination.
            this.oActiveObject.set(oDataBindingControl.MemberDestination, cValue, bReflectInControl);
        }


        /// <summary>
        /// Gives "ungebunden" when no object is active; otherwise the type name, plus the cName
        /// value and identification value when cName is not null.
        /// </summary>
        public override string ToString()
        {
            string cTitle;
            cTitle = "gebunden an: ";
            if (this.oActiveObject != null)
            {
                cTitle = cTitle + this.oActiveObject.GetType();
                if (this.oActiveObject.get("cName", true) != null)
                {
                    cTitle = cTitle + " (" + this.oActiveObject.get("cName", true) + ") " + this.oActiveObject.GetIdentificationValue();
                }
            }
            else
            {
                cTitle = "ungebunden";
            }

            return cTitle;
        }        
        #endregion private methods

    }
}
