/*
 * Saves and restores the state of a Windows Forms control tree through a list of setting objects,
 * and moves that list to and from a text file as JSON. SaveControlSettings walks a control and its
 * children, keeping one entry per control name with a pControlName and a pValue for check boxes,
 * combo boxes, numeric up-downs and text boxes. Export writes the list, Import replaces it with a
 * file's contents, and LoadControlSettings walks the tree again and applies the matching entries.
 * All four methods share the list in the instance field, so Import must run before
 * LoadControlSettings, and SaveControlSettings before Export.
 */
#pragma warning disable
#region Using
using System.Runtime.CompilerServices;
using System;
using System.Windows.Forms;
using prireTec;
using Newtonsoft.Json;
using System.IO;
using System.Data;
#endregion

namespace melveFen.Forms.Versand.Lieferschein
{
    public class LieferscheinVorlagenExport
    {
        /// <summary>
        /// Entries are matched on the control's Name alone, so two controls with the same Name
        /// share one entry and both get its value on load.
        /// </summary>
        cylatroObjectList<cylatroObject> _mainObjectList;

        #region Constructors & Destructors
        /// <summary>
        /// Constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LieferscheinVorlagenExport()
        {
            _mainObjectList = new prireTec.cylatroObjectList<prireTec.cylatroObject>();
        }
        #endregion

        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Import()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.RestoreDirectory = true;
            ofd.Filter = "txt|*.txt";
            ofd.Title = "Einstellungen Importieren";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A null result, as from a file holding the JSON literal null, becomes an
                    // empty list so that the count check below has a list to read.
                    _mainObjectList = JsonConvert.DeserializeObject<cylatroObjectList<cylatroObject>>(System.IO.File.ReadAllText(ofd.FileName))
                        ?? new prireTec.cylatroObjectList<prireTec.cylatroObject>();
                }
                catch (JsonException)
                {
                    // A file that holds no settings list loads nothing.
                    _mainObjectList = new prireTec.cylatroObjectList<prireTec.cylatroObject>();
                }
            }
            // True when the list has any entry; after a cancelled dialog this reflects the list
            // left from earlier calls.
            return _mainObjectList.lObject.Count > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Export()
        {
            SaveFileDialog ofd = new SaveFileDialog();
            ofd.RestoreDirectory = true;
            ofd.Filter = "txt|*.txt";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // CreateText replaces an existing file; the whole list goes on one line as JSON in
                // the form Import reads back.
                using (StreamWriter sw = File.CreateText(ofd.FileName))
                {
                    sw.WriteLine(JsonConvert.SerializeObject(_mainObjectList));
                    sw.Flush();
                    sw.Close();
                }
                return true;
            }
            // Cancelling writes no file.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveControlSettings(Control oControl)
        {
            // An existing entry of the same name is reused, so saving twice updates it in place
            // instead of adding a duplicate.
            cylatroObject currentSettingObject = new cylatroObject();
            foreach (cylatroObject setting in _mainObjectList)
            {
                if (setting.memberExists("pControlName") &&
                    setting.get("pControlName", true) == oControl.Name)
                {
                    currentSettingObject = setting;
                    break;
                }
            }
            currentSettingObject.addOrSetMember("pControlName", oControl.Name, SqlDbType.VarChar);

            bool valueStored = false;
            if (oControl is CheckBox)
            {
                currentSettingObject.addOrSetMember("pValue", ((CheckBox)oControl).Checked ? "true" : "false", SqlDbType.VarChar);
                valueStored = true;
            }
            else if (oControl is ComboBox)
            {
                // With nothing selected this stores "-1".
                currentSettingObject.addOrSetMember("pValue", ((ComboBox)oControl).SelectedIndex.ToString(), SqlDbType.Int);
                valueStored = true;
            }
            else if (oControl is NumericUpDown)
            {
                // The decimal is written as text in the current culture, matching the
                // decimal.Parse used when loading.
                currentSettingObject.addOrSetMember("pValue", ((NumericUpDown)oControl).Value.ToString(), SqlDbType.Int);
                valueStored = true;
            }
            else if (oControl is TextBox)
            {
                currentSettingObject.addOrSetMember("pValue", ((TextBox)oControl).Text, SqlDbType.VarChar);
                valueStored = true;
            }

            // Only controls of the four handled types are added, so panels and group boxes get no
            // entry but are still walked for their children below.
            if (!_mainObjectList.lObject.Contains(currentSettingObject))
            {
                if (valueStored)
                {
                    _mainObjectList.Add(currentSettingObject);
                }
            }
            if (oControl.Controls.Count > 0)
            {
                foreach (Control subControl in oControl.Controls)
                {
                    SaveControlSettings(subControl);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadControlSettings(Control oControl)
        {
            // Null means the control has no entry and is left unchanged.
            cylatroObject currentSettingObject = null;
            foreach (cylatroObject setting in _mainObjectList)
            {
                if (setting.memberExists("pControlName") &&
                    setting.get("pControlName", true) == oControl.Name)
                {
                    currentSettingObject = setting;
                    break;
                }
            }
            if (currentSettingObject != null)
            {
                if (oControl is CheckBox)
                {
                    ((CheckBox)oControl).Checked = currentSettingObject.getSafe("pValue") == "true";
                }
                else if (oControl is ComboBox)
                {
                    int storedIndex = currentSettingObject.getInt("pValue", true);
                    // Only the upper bound is checked, so a stored index of 5 with three items is
                    // skipped, while -1 clears the selection.
                    if (storedIndex < ((ComboBox)oControl).Items.Count)
                    {
                        ((ComboBox)oControl).SelectedIndex = storedIndex;
                    }
                }
                else if (oControl is NumericUpDown)
                {
                    ((NumericUpDown)oControl).Value = decimal.Parse(currentSettingObject.getSafe("pValue"));
                }
                else if (oControl is TextBox)
                {
                    ((TextBox)oControl).Text = currentSettingObject.getSafe("pValue");
                }

            }
            // Children are visited in the same order as when saving.
            if (oControl.Controls.Count > 0)
            {
                foreach (Control subControl in oControl.Controls)
                {
                    LoadControlSettings(subControl);
                }
            }
        }
        #endregion
    }
}
