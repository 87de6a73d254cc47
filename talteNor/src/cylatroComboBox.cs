using System;
using System.Collections.Generic;
using prireTec;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace talteNor
{
    /// <summary>
    /// Kapselt eine Combobox 
    /// </summary>
    [ToolboxItem(false)]
    public class cylatroComboBoxExt : ComboBox
    {
        /// <summary>
        /// Source list for the dropdown. Changes here show up only after updateItems() rebuilds
        /// Items.
        /// </summary>
        protected List<cylatroObject> lObject = new List<cylatroObject>();

        protected String cLabelMemberName;
        protected String cLabelMemberData;

        public cylatroComboBoxExt()
        {

        }
          
        public void setItems(List<cylatroObject> lObj, String cLabelMemberName)
        {
            // Keeps the caller's list itself, so later addItem calls also change that list. Items
            // is not touched here.
            this.lObject = lObj;
            this.setLabel(cLabelMemberName);
        }

        public void setItems<T>(cylatroObjectList<T> lCylatroObjects, String cLabelMemberName) where T : cylatroObject, new()
        {
            // ConvertAll builds a new list, so addItem afterwards does not reach
            // lCylatroObjects.lObject.
            this.setItems(lCylatroObjects.lObject.ConvertAll<cylatroObject>(oCylatroObject => (cylatroObject)oCylatroObject), cLabelMemberName);
        }

        public void addItem(cylatroObject oObject)
        {
            lObject.Add(oObject);
        }

        /// <summary>
        /// Setzt das Attribut der Objekte, das angezeigt werden soll.
        /// cLabelMemberName wird vor das  Element gehängt (z.B. Name = wert), wird verwendet um den Wert zu setzen
        /// </summary>
        /// <param name="cLabelMemberName"></param>
        public void setLabel(string cLabelMemberName)
        {
            this.cLabelMemberName = cLabelMemberName;
        }
        
        /// <summary>
        /// Setzt die Items in der ComboBox auf den Wert im Array lObject, die Attribute, welche im Dropdown
        /// angezeigt werden sollen, werden mit setLabel() eingesetzt
        /// </summary>
        public virtual void updateItems()
        {
            // Clearing first lets repeated calls run without duplicating entries. Each item fixes
            // its text from cLabelMemberName as it is built, so a later setLabel needs another
            // call.
            this.Items.Clear();
            foreach (cylatroObject oObject in this.lObject)
            {
                Items.Add(new cylatroComboBoxExtItem(oObject, cLabelMemberName));
            }
        }

        /// <summary>
        /// Each key becomes the shown text and each value the data. Example: {"Aktiv": "1"} shows
        /// "Aktiv", and getSelectedDataValue() returns "1".
        /// </summary>
        public void fillPrimitive(Dictionary<String, String> dctDisplayData)
        {
            List<cylatroObject> lData = new List<cylatroObject>();

            String cDummyDisplayMemberName = "DummyDisplayMember";
            String cDummyDataMemberName = "DummyDataMember";

            cylatroObject oTmp;
            foreach (var oItem in dctDisplayData)
            {
                oTmp = new cylatroObject();
                oTmp.addMember(new cylatroMember(cDummyDisplayMemberName, oItem.Key));
                oTmp.addMember(new cylatroMember(cDummyDataMemberName, oItem.Value));
                lData.Add(oTmp);
            }

            this.setItems(lData, cDummyDisplayMemberName);
            this.updateItems();

            // Only the getters read the data member. The items built above use only the display
            // member.
            this.cLabelMemberData = cDummyDataMemberName;
        }

        /// <summary>
        /// Wählt ein bestimmtes Item aus, die Member-Variablen dItems dürfen noch nicht gesetzt worden sein
        /// </summary>
        /// <param name="lMemberActivePKs"></param> 
        public void selectItem(List<cylatroMember> lMemberActivePKs)
        {
            // Every entry in Items must be a cylatroComboBoxExtItem, or the foreach cast throws.
            // If nothing matches, the current selection stays as it is.
            if (this.Items.Count > 0)
            {
                Boolean bItemIstOk = false;
                Int32 nCountItem = 0;
                foreach (cylatroComboBoxExtItem oItem in this.Items)
                {
                    // With an empty lMemberActivePKs every item passes, so item 0 is selected.
                    bItemIstOk = true;
                    foreach (cylatroMember oIDMember in lMemberActivePKs)
                    {
                        if(oItem.getObject().get(oIDMember.getName(), true) != oIDMember.getWert())
                        {
                            bItemIstOk = false;
                            break;
                        }
                    }
                    if(bItemIstOk == true)
                    {
                        this.SelectedIndex = nCountItem;
                        break;
                    }
                    ++nCountItem;
                }
            }
        }

        /// <summary>
        /// Es muss das Pendant zu setLabel, also der Anzeigename des Elements übergeben werden. Ist die
        /// Kombination nicht vohranden, wird NICHTSSELEKTIERT.
        /// </summary>
        /// <param name="cMemberName"></param>
        /// <param name="cMemberValue"></param>
        public void selectItem(string cMemberName, string cMemberValue)
        {
            // Selects the first match only. If nothing matches, the current selection is left
            // unchanged.
            foreach (cylatroComboBoxExtItem oItem in this.Items)
            {
                if(oItem.getObject().get(cMemberName, true) == cMemberValue)
                {
                    this.SelectedItem = oItem;
                    return;
                }
            }
        }

        public cylatroObject getSelectedObject()
        {
            if(this.SelectedItem != null)
            {
                {
                    // Filter items are checked first, and their ValueObject must be a
                    // cylatroObject.
                    if (this.SelectedItem is cylatroListViewEx.cylatroComboBoxFilterItem)
                    {
                        return (cylatroObject)((cylatroListViewEx.cylatroComboBoxFilterItem)this.SelectedItem).ValueObject;
                    }
                    else if(this.SelectedItem is cylatroComboBoxExtItem)
                    {
                        return ((cylatroComboBoxExtItem)this.SelectedItem).getObject();
                    }
                }
            }

            return null;
        }

        public String getSelectedDisplayString()
        {
            cylatroObject o = this.getSelectedObject();
            if(o == null)
            {
                return null;
            }

            return this.getSelectedObject().get(this.cLabelMemberName, true);
        }

        public String getSelectedDataValue()
        {
            cylatroObject o = this.getSelectedObject();
            if(o == null)
            {
                return null;
            }
            // cLabelMemberData is set only by fillPrimitive.
            return this.getSelectedObject().get(this.cLabelMemberData, true);
        }

        public String getDisplayString(int nIndex)
        {
            // This indexes lObject, not Items. The two agree only while updateItems() has run on
            // the unchanged list.
            return this.lObject[nIndex].get(this.cLabelMemberName, true);
        }

        public String getValueString(int nIndex)
        {
            return this.lObject[nIndex].get(this.cLabelMemberData, true);
        }

        public String LabelMemberName
        {
            get
            {
                return this.cLabelMemberName;
            }
        }

        public String LabelMemberData
        {
            get
            {
                return this.cLabelMemberData;
            }
        }

        public List<cylatroObject> getObjects()
        {
            return this.lObject;
        }
    }

    public class cylatroComboBoxExtItem
    {
        protected String strDisplayStaticName = "";
        protected cylatroObject oObject = new cylatroObject();

        public cylatroComboBoxExtItem()
        {

        }

        public cylatroComboBoxExtItem(cylatroObject oObject, String cNameMember)
        {
            // The text is read once here, so later changes to the object's member do not change
            // what is shown.
            this.strDisplayStaticName = oObject.get(cNameMember, true);
            this.oObject = oObject;
        }

        /// <summary>
        /// Gibt das im Konstruktor übergebene Item zurück
        /// </summary>
        /// <returns></returns>
        public cylatroObject getObject()
        {
            return this.oObject;
        }

        /// <summary>
        /// Gibt die Beschreibung der ComboBoxSelektion zurück
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            // Fallback text for when the display member is null or empty.
            String s = "HUHUHU";
            if (!String.IsNullOrEmpty(this.strDisplayStaticName))
            {
                s = this.strDisplayStaticName;
            }
            Debug.WriteLine("ItemExt: " + s);
            return s;
        }
    }
}
