/*
 * Saves and restores the state of check boxes and text boxes as per-user settings through
 * cylatroUsersettingsList. The public overloads turn the control's value into a string. The
 * private helpers then key it by cOptionsName or, when that is null or empty, by a key built from
 * the control's form and name.
 */
using System;
using melveFen.Classes;
using melveFen.ControllerClasses;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using lormeDor;
using privaNix;
using talteNor;
using System.Windows.Forms;

namespace melveFen.ControllerClasses.DbObjectController
{
    public static class UsersettingsCtrl
    {
        private const string AutoNamePrefix = "Autonamed.";

        #region Methods

        public static void saveControl(int kBenutzer, CheckBox oControl, string cOptionsName = null)
        {
            saveControl(kBenutzer, oControl, oControl.Checked.ToString(), cOptionsName);
        }

        public static void saveControl(int kBenutzer, TextBox oControl, string cOptionsName = null)
        {
            saveControl(kBenutzer, oControl, oControl.Text, cOptionsName);
        }

        public static void loadControl(int kBenutzer, CheckBox oControl, string cOptionsName = null)
        {
            // A check box is saved as Checked.ToString(), so only a stored "True" checks it. Any
            // other stored text leaves it unchecked.
            oControl.Checked = getSetting(kBenutzer, oControl, cOptionsName) == true.ToString();
        }

        public static void loadControl(int kBenutzer, TextBox oControl, string cOptionsName = null)
        {
            oControl.Text = getSetting(kBenutzer, oControl, cOptionsName);
        }

        #endregion

        #region internMethods

        private static void saveControl(int kBenutzer, Control oControl, string cValue, string cOptionsName = null)
        {
            cylatroUsersettingsList.setWert(kBenutzer, String.IsNullOrEmpty(cOptionsName) ? getObjectPath(oControl) : cOptionsName, cValue);   
        }

        private static string getSetting(int kBenutzer, Control oControl, string cOptionsName = null)
        {
            return cylatroUsersettingsList.get(kBenutzer, String.IsNullOrEmpty(cOptionsName) ? getObjectPath(oControl) : cOptionsName).cSetting;
        }

        private static string getObjectPath(Control c)
        {
            // Example: "chkDruck" on form "frmMain" gives "Autonamed.frmMain.chkDruck". Without a
            // top-level control the form part is dropped, so saving and loading must both run
            // while the control sits in the same form.
            return AutoNamePrefix + (c.TopLevelControl == null ? "" : c.TopLevelControl.Name + ".") + c.Name;
        }

        #endregion
    }
}
