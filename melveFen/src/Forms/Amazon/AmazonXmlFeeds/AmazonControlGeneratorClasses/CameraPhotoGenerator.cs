/*
 * Produces a control for a feed attribute and provides push methods for check box, combo box and
 * text box values. GenerateControl emits a debug line and returns a fresh base Control, and each
 * Push method returns true. The class stores no state, so no call order is required.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonControlGeneratorClasses
{
  static class CameraPhotoGenerator
  {

    [MethodImpl(MethodImplOptions.NoInlining)]
      internal static System.Windows.Forms.Control GenerateControl(string cName, PropertyInfo info)
      {
        Debug.WriteLine(string.Format("CameraPhotoGenerator wird initialisiert"));
        #region Initialisierung des Controls, das Zurückgegeben wird
        // The result is a bare Control with default properties and no child controls, whatever
        // cName and info hold.
        Control c = new Control();
        #endregion

        return c;
      }


      #region Attribut-Übernahme in das Control

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool PushCheckBoxValue(object sender, EventArgs e)
      {
        return true;
      }


      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool PushComboBoxValue(object sender, EventArgs e)
      {
        return true;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool PushTextBoxValue(string Wert, PropertyInfo Info, TextBox tb)
      {
        return true;
      }

      #endregion
  }
}
