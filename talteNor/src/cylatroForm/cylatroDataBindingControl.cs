/*
 * Connects one WinForms control to named members of data-binding objects and keeps both sides in
 * step. The constructors subscribe to the control's change or validation events, and most of them
 * also to the PropertyChanged event of one member in the parent binding's active object. A control
 * change runs loadIntoObject, which writes the control's value into the destination binding's
 * active object. It then runs processActivators, which hands values from the selected combo item
 * to other bindings as their new active object and reloads their controls. A member change goes
 * back through the parent binding's loadIntoControl, and cylatroDataBindingActivator holds one
 * such target binding with its member-name mapping.
 */
using talteNor;
using prireTec;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace talteNor.cylatroForm
{
    public class cylatroDataBindingControl
    {
        public enum comboBoxMode { Simple, Advanced };

        #region Member definition
        /// <summary>
        /// The control's runtime type picks the branch taken in the constructor, in loadIntoObject
        /// and in processActivators.
        /// </summary>
        protected Control oControl;
        /// <summary>
        /// For controls other than cylatroComboBoxExt, this is the member of the parent's active
        /// object whose PropertyChanged reloads the control; combo constructors pass the displayed
        /// member here.
        /// </summary>
        protected string cMemberSource;
        /// <summary>
        /// Member read from the selected combo item when writing into the destination; the
        /// five-argument constructor defaults it to cMemberSource.
        /// </summary>
        protected string cMemberData;
        /// <summary>
        /// While this is null or empty, loadIntoObject writes nothing.
        /// </summary>
        protected string cMemberDestination;
        /// <summary>
        /// Value written into the destination when the bound radio button becomes checked.
        /// </summary>
        protected string cValueToSetForRadioButtonDestination;

        /// <summary>
        /// Owns the active object whose member is watched, and its loadIntoControl refreshes this
        /// control.
        /// </summary>
        private cylatroDataBinding oDataBindingParent;
        /// <summary>
        /// Null here makes loadIntoObject return without writing.
        /// </summary>
        private cylatroDataBinding oDataBindingDestination;
        /// <summary>
        /// Only kept for a TextBox, since only a TextBox wires processValidating, which reads it.
        /// </summary>
        private cylatroDataValidation oDataValidation;
        
        protected comboBoxMode oComboBoxMode;

        private bool bRound = false;
        private int nNumberDigitsToRoundTo = 0;

        /// <summary>
        /// Activators run in the order they were added, each time the selection changes.
        /// </summary>
        private List<cylatroDataBindingActivator> lDataBindingActivator = new List<cylatroDataBindingActivator>();

        private bool bAllowLoadIntoControl = true; //Default-Wert
        #endregion

        #region Constructors
        public cylatroDataBindingControl(cylatroDataBinding oDataBindingParent, Control oCtrl, string cMemberSource)
        {
            Control = oCtrl;
            MemberSource = cMemberSource;
            this.oDataBindingParent = oDataBindingParent;

            // A TextBox writes into the object only after validation passes, not on every
            // keystroke; all other listed types write on each change event.
            if (oCtrl is TextBox)
            {
                oCtrl.Validating += new CancelEventHandler(this.processValidating);                
                oCtrl.Validated += new EventHandler(this.processValidated);
            }
            else if (oCtrl is cylatroComboBoxAmazon)
            {
                ((cylatroComboBoxAmazon)oCtrl).SelectedIndexChanged += new System.EventHandler(this.reflectControlChangesInObject);
            }
            else if (oCtrl is cylatroComboBoxExt)
            {
                ((cylatroComboBoxExt)oCtrl).SelectedIndexChanged += new System.EventHandler(this.reflectControlChangesInObject);
            }
            else if (oCtrl is NumericUpDown)
            {
                ((NumericUpDown)oCtrl).ValueChanged += new System.EventHandler(this.reflectControlChangesInObject);
            }
            else if (oCtrl is CheckBox)
            {
                ((CheckBox)oCtrl).CheckedChanged += new System.EventHandler(this.reflectControlChangesInObject);
            }
            else if (oCtrl is RadioButton)
            {
                ((RadioButton)oCtrl).CheckedChanged += new System.EventHandler(this.reflectControlChangesInObject);
            }
            else if (oCtrl is DateTimePicker)
            {
                ((DateTimePicker)oCtrl).ValueChanged += new System.EventHandler(this.reflectControlChangesInObject);
            }

            // Uses the field set by the Control property above, so it matches oCtrl.
            // cylatroComboBoxExt listens on cMemberDestination, which is still null at this
            // point; the combo constructors that need the listener (Typ D) subscribe later, once
            // the destination is known.
            if (!(oControl is cylatroComboBoxExt))
            {
                setReflectObjectChangesInControl();
            }
        }

        /// <summary>
        /// The chained constructor sets the destination and makes the data member equal to
        /// cMemberShow; this one then replaces the data member.
        /// </summary>
        public cylatroDataBindingControl(cylatroDataBinding oDataBindingParent, CheckBox oCtrl, string cMemberShow, string cMemberData, cylatroDataBinding oDataBinding, string cMemberDestination) : this(oDataBindingParent, oCtrl, cMemberShow, oDataBinding, cMemberDestination)
        {
            this.cMemberData = cMemberData;
        }

        public cylatroDataBindingControl(cylatroDataBinding oDataBindingParent, Control oCtrl, string cMemberSource, cylatroDataBinding oDataBinding, string cMemberDestination, string cValueToSetForRadioButtonDestination)
            : this(oDataBindingParent, oCtrl, cMemberSource, oDataBinding, cMemberDestination)
        {
            this.cValueToSetForRadioButtonDestination = cValueToSetForRadioButtonDestination;
            // Replaces the destination set by the chained constructor with the parent binding, so
            // the radio button writes cValueToSetForRadioButtonDestination into the parent's
            // active object.
            oDataBindingDestination = oDataBindingParent;
            this.cMemberDestination = cMemberDestination;
        }

        /* Typ A
         * Datenbindung hat 1 Object und
         * jede Kombo muss 1 Member anzeigen
         */
        public cylatroDataBindingControl(cylatroDataBinding oDataBindingParent, cylatroComboBoxExt oCtrl, string cMemberShow, string cMemberData, cylatroDataBindingControl.comboBoxMode oComboBoxMode)
            : this(oDataBindingParent, oCtrl, cMemberShow)
        {
            // No destination is set, so loadIntoObject returns at once for this combo; as a
            // cylatroComboBoxExt it also gets no PropertyChanged subscription.
            this.cMemberData = cMemberData;
            this.oComboBoxMode = oComboBoxMode;
        }

        /* Typ B
         * Databindung hat 2 Objekte
         */
        public cylatroDataBindingControl(cylatroDataBinding oDataBindingParent, cylatroComboBoxExt oCtrl, string cMemberShow, string cMemberData, cylatroDataBinding oDataBinding, string cMemberDestination, cylatroDataBindingControl.comboBoxMode oComboBoxMode)
            : this(oDataBindingParent, oCtrl, cMemberShow, oDataBinding, cMemberDestination)
        {
            // The chained constructor sets the destination, so a selection writes the selected
            // item's cMemberData into cMemberDestination. Object changes are not reflected back,
            // because the base constructor skips the subscription for cylatroComboBoxExt and none
            // is added here.
            this.cMemberData = cMemberData;
            this.oComboBoxMode = oComboBoxMode;
        }

        /* Typ C
         * 2 Databindings: 1) `Master`, 2) `Slave`
         * Combobox aktiviert bei Auswahl das Slave-Databinding
         */
        public cylatroDataBindingControl(cylatroDataBinding oDataBindingParent, cylatroComboBoxExt oCtrl, string cMemberShow, cylatroDataBinding oDataBindingActivator, string cMemberNameSource, string cMemberNameDestination, cylatroDataBindingControl.comboBoxMode oComboBoxMode)
            : this(oDataBindingParent, oCtrl, cMemberShow)
        {
            // Without a destination, loadIntoObject does nothing; a selection only drives this
            // activator. The activator passes the item's cMemberNameSource value to the slave
            // binding's setActiveObject under the name cMemberNameDestination.
            lDataBindingActivator.Add(new cylatroDataBindingActivator(oDataBindingActivator, cMemberNameSource, cMemberNameDestination));
            this.oComboBoxMode = oComboBoxMode;
        }

        //Typ D
        //bindet direkt ans bearbeitete Objekt
        //setzt bei anderung im objekt den combo-member
        public cylatroDataBindingControl(cylatroDataBinding oDataBindingParent, cylatroComboBoxExt oCtrl, string cMemberShow, string cMemberData, string cMemberSourceDestination, cylatroDataBindingControl.comboBoxMode oComboBoxMode)
        : this(oDataBindingParent, oCtrl, cMemberShow)
        {
            this.cMemberData = cMemberData;
            oDataBindingDestination = oDataBindingParent;
            cMemberDestination = cMemberSourceDestination;
            this.oComboBoxMode = oComboBoxMode;
            // Must come after cMemberDestination is assigned, because for cylatroComboBoxExt the
            // subscription uses the destination member; a change to that member then reloads the
            // combo.
            setReflectObjectChangesInControl();
        }

        //Typ X
        public cylatroDataBindingControl(cylatroDataBinding oDataBindingParent, cylatroComboBoxAmazon oCtrl, string cMemberShow, string cMemberData, cylatroDataBinding oDataBinding, string cMemberDestination)
            : this(oDataBindingParent, oCtrl, cMemberShow, oDataBinding, cMemberDestination)
        {
            // Unlike cylatroComboBoxExt, this combo already got a PropertyChanged subscription on
            // cMemberShow in the base constructor.
            this.cMemberData = cMemberData;
        }

        //Typ X
        public cylatroDataBindingControl(cylatroDataBinding oDataBindingParent, cylatroComboBoxAmazon oCtrl, string cMemberShow, cylatroDataBinding oDataBindingActivator, string cMemberNameSource, string cMemberNameDestination)
            : this(oDataBindingParent, oCtrl, cMemberShow)
        {            
            // Behaves like the Typ C combo, but for cylatroComboBoxAmazon, which is also
            // subscribed to object changes on cMemberShow.
            lDataBindingActivator.Add(new cylatroDataBindingActivator(oDataBindingActivator, cMemberNameSource, cMemberNameDestination));
        }

        public cylatroDataBindingControl(cylatroDataBinding oDataBindingParent, Control oCtrl, string cMemberSource, cylatroDataBinding oDataBinding, string cMemberDestination)
            : this(oDataBindingParent, oCtrl, cMemberSource)
        {
            oDataBindingDestination = oDataBinding;
            this.cMemberDestination = cMemberDestination;
            // A combo writes the same member it displays unless a chaining constructor replaces
            // cMemberData afterwards.
            cMemberData = cMemberSource;
        }

        public cylatroDataBindingControl(cylatroDataBinding oDataBindingParent, Control oCtrl, string cMemberSource, cylatroDataBinding oDataBinding, string cMemberDestination, cylatroDataValidation oDataValidation)
            : this(oDataBindingParent, oCtrl, cMemberSource, oDataBinding, cMemberDestination)
        {
            // A validator given for any other control type is dropped.
            if (oDataValidation != null && oCtrl is TextBox)
            {
                this.oDataValidation = oDataValidation;
            }
        }
        #endregion

        public void loadIntoObject()
        {
            // Controls built without a destination, such as display-only or activator-only combos,
            // end here.
            if (oDataBindingDestination == null || string.IsNullOrEmpty(cMemberDestination))
            {
                return;
            }

            if (oControl is TextBox)
            {
                oDataBindingDestination.ActiveObject.set(cMemberDestination, oControl.Text);
                System.Diagnostics.Debug.WriteLine("geschrieben [" + oControl.Text + "] von [" + oControl.Name + "] in [" + oDataBindingDestination.ActiveObject + "]");
            }
            else if (oControl is cylatroComboBoxAmazon)
            {
                    // Writes the selected item's cMemberData value, not the displayed member.
                    oDataBindingDestination.ActiveObject.set(cMemberDestination, ((cylatroComboBoxAmazon)oControl).getSelectedObject().get(cMemberData, true));
                    System.Diagnostics.Debug.WriteLine("geschrieben [" + ((cylatroComboBoxAmazon)oControl).getSelectedObject().get(cMemberData, true) + "] von [" + oControl.Name + "] in [" + oDataBindingDestination.ActiveObject + "]");
            }
            else if (oControl is cylatroComboBoxExt)
            {
                oDataBindingDestination.ActiveObject.set(cMemberDestination, ((cylatroComboBoxExt)oControl).getSelectedObject().get(cMemberData, true));
                System.Diagnostics.Debug.WriteLine("geschrieben [" + ((cylatroComboBoxExt)oControl).getSelectedObject().get(cMemberData, true) + "] von [" + oControl.Name + "] in [" + oDataBindingDestination.ActiveObject + "]");
            }
            else if (oControl is NumericUpDown)
            {
                // decimal.ToString() formats with the current culture, so the decimal separator in
                // the stored string follows the user's settings.
                oDataBindingDestination.ActiveObject.set(cMemberDestination, ((NumericUpDown)oControl).Value.ToString());
                System.Diagnostics.Debug.WriteLine("geschrieben [" + ((NumericUpDown)oControl).Value.ToString() + "] von [" + oControl.Name + "] in [" + oDataBindingDestination.ActiveObject + "]");
            }
            else if (oControl is CheckBox)
            {
                // Members in this fixed list store booleans as "1"/"0"; for example, nAktiv with
                // the box checked becomes "1".
                if (Enumerable.Contains(new string[] { "nAktiv", "nDelete", "CategoryMappingAllowed", "NowAndNew", "PrivateListing", "nVariationenAktiv", "BestOfferEnabled", "nReturnPolicy", "nVKSonderregelInt", "nVKSonderregel", "GetItFast", "cMo", "cDi", "cMi", "cDo", "cFr", "cSa", "cSo", "nAutomatischEinstellen", "nAutomatischPreisErhoehen", "nAutomatischBearbeitungszeitErhoehen" }, this.cMemberDestination))
                {
                    oDataBindingDestination.ActiveObject.set(cMemberDestination, (((CheckBox)oControl).Checked ? "1" : "0"));
                }
                else if (this.cMemberDestination == "cAktiv")
                {
                    oDataBindingDestination.ActiveObject.set(cMemberDestination, (((CheckBox)oControl).Checked ? "Y" : "N"));
                }
                else
                {
                    // Any other destination name throws, so a new boolean member must be added to
                    // one of the branches above before a check box can be bound to it.
                    throw new Exception("cylatroBooleans have to be valid", new Exception("Bitte implementier diese Art von Boolean im cylatroDataBindingControl in loadIntoObject() !!!"));
                }
                System.Diagnostics.Debug.WriteLine("geschrieben [" + oDataBindingDestination.ActiveObject.get(cMemberDestination, true) + "] von [" + oControl.Name + "] in [" + oDataBindingDestination.ActiveObject + "]");
            }
            else if (oControl is RadioButton)
            {
                // The button being unchecked in the same group also raises CheckedChanged but
                // writes nothing, so the value of the newly checked button is the one that stays.
                if (((RadioButton)oControl).Checked)
                {
                    oDataBindingDestination.ActiveObject.set(cMemberDestination, cValueToSetForRadioButtonDestination);
                    System.Diagnostics.Debug.WriteLine("geschrieben [" + cValueToSetForRadioButtonDestination + "] von [" + oControl.Name + "] in [" + oDataBindingDestination.ActiveObject + "]");
                }
            }
            else if (oControl is DateTimePicker)
            {
                // Passes the DateTime itself rather than a string, unlike the other branches.
                oDataBindingDestination.ActiveObject.set(cMemberDestination, ((DateTimePicker)oControl).Value);
                System.Diagnostics.Debug.WriteLine("geschrieben [" + ((DateTimePicker)oControl).Value + "] von [" + oControl.Name + "] in [" + oDataBindingDestination.ActiveObject + "]");
            }
        }

        /// <summary>
        /// The destination member is written before the activators replace and reload dependent
        /// bindings.
        /// </summary>
        private void reflectControlChangesInObject(object sender, EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("selection changed: " + oControl.Name);
            loadIntoObject();
            processActivators();
        }

        private void setReflectObjectChangesInControl()
        {            
            // cylatroComboBoxExt watches its destination member, every other control its source
            // member. The member is looked up on the parent's active object at the time of the
            // call, so that object must already be set, and the cast throws if the member is not a
            // cylatroMemberBase.
            string cMemberName = oControl is cylatroComboBoxExt ? cMemberDestination : cMemberSource;
            ((cylatroMemberBase)this.oDataBindingParent.ActiveObject.getMember(cMemberName)).PropertyChanged += new PropertyChangedEventHandler(this.reflectObjectChangesInControl);
        }

        private void reflectObjectChangesInControl(object sender, PropertyChangedEventArgs e)
        {
            // The parent binding copies the changed member back into this control.
            oDataBindingParent.loadIntoControl(this);
        }

        public void addActivator(cylatroDataBinding oDataBinding, string cMemberNameSource, string cMemberNameDestination)
        {
            lDataBindingActivator.Add(new cylatroDataBindingActivator(oDataBinding, cMemberNameSource, cMemberNameDestination));
        }

        public void addActivator(cylatroDataBinding oDataBinding, Dictionary<string, string> dictMemberNameMapping)
        {
            // The dictionary is stored by reference, so later changes by the caller change this
            // activator's mapping.
            lDataBindingActivator.Add(new cylatroDataBindingActivator(oDataBinding, dictMemberNameMapping));
        }

        /// <summary>
        /// For each activator, builds a map from destination member name to the value of the mapped
        /// source member in the selected item. It makes that map the target binding's active object
        /// and reloads the target's controls. For example, the mapping {"A" -&gt; "B"} with the
        /// item's A equal to "7" passes {"B": "7"}. Two source members mapped to the same
        /// destination name make Dictionary.Add throw. Controls other than the two combo types do
        /// nothing here.
        /// </summary>
        public void processActivators()
        {
            if (oControl is cylatroComboBoxAmazon)
            {
                foreach (cylatroDataBindingActivator oDataBindingActivator in lDataBindingActivator)
                {
                    Dictionary<string, string> oActiveObjectValues = new Dictionary<string, string>();

                    System.Diagnostics.Debug.WriteLine(oControl.Name + " aktiviert " + oDataBindingActivator.DataBinding.BoundObjects.GetType() + " mit: ");
                    foreach (KeyValuePair<string, string> oPair in oDataBindingActivator.MemberNameMapping)
                    {
                        oActiveObjectValues.Add(oPair.Value, ((cylatroComboBoxAmazon)oControl).getSelectedObject().get(oPair.Key, true));
                        System.Diagnostics.Debug.Write((oPair.Value + ":" + ((cylatroComboBoxAmazon)oControl).getSelectedObject().get(oPair.Key, true) + ","));
                    }
                                                  
                    oDataBindingActivator.DataBinding.setActiveObject(oActiveObjectValues);
                    oDataBindingActivator.DataBinding.loadIntoControls();
                }
            }
            else if (oControl is cylatroComboBoxExt)
            {                
                foreach (cylatroDataBindingActivator oDataBindingActivator in lDataBindingActivator)
                {
                    Dictionary<string, string> oActiveObjectValues = new Dictionary<string, string>();

                    System.Diagnostics.Debug.WriteLine(oControl.Name + " aktiviert " + oDataBindingActivator.DataBinding.BoundObjects.GetType() + " mit: ");
                    foreach (KeyValuePair<string, string> oPair in oDataBindingActivator.MemberNameMapping)
                    {
                        oActiveObjectValues.Add(oPair.Value, ((cylatroComboBoxExt)oControl).getSelectedObject().get(oPair.Key, true));
                        System.Diagnostics.Debug.Write((oPair.Value + ":" + ((cylatroComboBoxExt)oControl).getSelectedObject().get(oPair.Key, true) + ","));
                    }
                                                  
                    oDataBindingActivator.DataBinding.setActiveObject(oActiveObjectValues);
                    oDataBindingActivator.DataBinding.loadIntoControls();
                }
            }
        }

        private void processValidating(object sender, CancelEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("validating: " + oControl.Name);
            cylatroDataValidationResult oValidationResult = null;
            // Without a validator, every value is accepted.
            if (oDataValidation != null)
            {
                oValidationResult = oDataValidation.validate(oControl.Text);
            }
            
            if (oValidationResult != null && !oValidationResult.Result)
            {                
                // Cancelling keeps focus in the box and suppresses Validated, so loadIntoObject is
                // not reached with the rejected text; the box is marked, its text is replaced by
                // the corrected value and the error is shown.
                e.Cancel = true;                
                oControl.BackColor = Color.OrangeRed;  
                oControl.Text = oValidationResult.CorrectedValue;
                System.Diagnostics.Debug.WriteLine(oValidationResult.ValidationError);
                MessageBox.Show(oValidationResult.ValidationError);
            }
            else
            {                
                e.Cancel = false;                
                // Removes the highlight left by an earlier failed check.
                oControl.BackColor = Color.White;
            }            
        }

        private void processValidated(object sender, EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("validated: " + oControl.Name);
            // Runs only when processValidating did not cancel, so just accepted text reaches the
            // object.
            loadIntoObject();
        }

        #region Properties
        public Control Control
        {
            get { return oControl; }
            set { oControl = value; }
        }

        public string MemberSource
        {
            get { return cMemberSource; }
            set { cMemberSource = value; }
        }

        public string MemberData
        {
            get { return cMemberData; }
            set { cMemberData = value; }
        }

        public string MemberDestination
        {
            get { return cMemberDestination; }
            set { cMemberDestination = value; }
        }

        public string ValueToSetForRadioButtonDestination
        {
            get { return cValueToSetForRadioButtonDestination; }
            set { cValueToSetForRadioButtonDestination = value; }
        }

        public cylatroDataValidation DataValidation
        {
            get { return oDataValidation; }
            set { oDataValidation = value; }
        }

        public comboBoxMode ComboBoxMode
        {
            get { return oComboBoxMode; }
            set { oComboBoxMode = value; }
        }

        public bool Round
        {
            get { return bRound; }
            set { bRound = value; }
        }

        public int NumberDigitsToRoundTo
        {
            get { return nNumberDigitsToRoundTo; }
            // Math.max: max 0, nicht negativ, da negativ eh sinnlos
            set { nNumberDigitsToRoundTo = Math.Max(0, value); }
        }

        public bool AllowLoadIntoControl
        {
            get { return bAllowLoadIntoControl; }
            set { bAllowLoadIntoControl = value; }
        }
        #endregion

        #region "string"-like function overrides
        public override string ToString()
        {
            // Produces, for example, "ctrl: name (member)", or "ctrl: name" without a source
            // member.
            string cRet = "ctrl: ";
            if (oControl != null)
            {
                cRet += oControl.Name;
                if (cMemberSource != null)
                {
                    cRet += " (" + cMemberSource + ")";
                }
            }
            else
            {
                // The prefix is replaced, not extended, when no control is set.
                cRet = "kein ctrl";
            }

            return cRet;
        }
        #endregion
    }

    /// <summary>
    /// Pairs a target binding with a mapping from members of the selected combo item to the member
    /// names passed to that binding's setActiveObject.
    /// </summary>
    public class cylatroDataBindingActivator
    {
        private cylatroDataBinding oDataBinding;
        private Dictionary<string, string> dictMemberNameMapping = new Dictionary<string, string>();

        public cylatroDataBindingActivator(cylatroDataBinding oDataBinding, string cMemberNameSource, string cMemberNameDestination)
        {
            DataBinding = oDataBinding;
            // Starts the mapping with exactly one entry.
            dictMemberNameMapping.Add(cMemberNameSource, cMemberNameDestination);
        }

        public cylatroDataBindingActivator(cylatroDataBinding oDataBinding, Dictionary<string, string> dictMemberNameMapping)
        {
            DataBinding = oDataBinding;
            this.dictMemberNameMapping = dictMemberNameMapping;
        }

        #region Properties
        public cylatroDataBinding DataBinding
        {
            get { return oDataBinding; }
            set { oDataBinding = value; }
        }

        public Dictionary<string, string> MemberNameMapping
        {
            get { return dictMemberNameMapping; }
            set { dictMemberNameMapping = value; }
        }
        #endregion

        #region "string"-like function overrides
        /// <summary>
        /// Lists the active object's type and each mapping pair, for example "act: T([a,b],[c,d])",
        /// or "ungebunden" when the target binding has no active object.
        /// </summary>
        public override string ToString()
        {
            string cRet = "act: ";
            if (oDataBinding.ActiveObject != null)
            {
                cRet += oDataBinding.ActiveObject.GetType();

                cRet += "(";
                int nI = 0;
                foreach (KeyValuePair<string, string> oPair in dictMemberNameMapping)
                {
                    if (nI > 0)
                    {
                        cRet += ",";
                    }

                    cRet += "[" + oPair.Key + "," + oPair.Value + "]";

                    nI++;
                }
                cRet += ")";
            }
            else
            {
                cRet = "ungebunden";
            }

            return cRet;
        }
        #endregion
    }
}
