/*
 * Builds an empty WinForms Control for a given name and property and offers three push callbacks
 * that answer true on every call, matching the member set of the other generator classes. Only
 * GenerateControl has a side effect: a debug trace line.
 */
using System;
using prireTec.classes.solsaTec;
using prireTec;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonControlGeneratorClasses
{
    #region Miscellaneous

    internal static class MiscellaneousGenerator
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Control GenerateControl(String cName, PropertyInfo info)
        {
            #region guard
            // The format string has no placeholder, so cName is not part of the output: the line
            // reads "Error1", and appears only in DEBUG builds.
            System.Diagnostics.Debug.WriteLine(string.Format("Error1", cName));
            #endregion guard

            System.Windows.Forms.Control parent = new System.Windows.Forms.Control();
            return parent;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PushCheckBoxValue(object sender, EventArgs e)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PushComboBoxValue(object sender, EventArgs e)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PushTextBoxValue(string Wert, PropertyInfo Info, TextBox tb)
        {
            // All three parameters go unread, and true is the only result.
            return true;
        }
    }
    #endregion Miscellaneous
}
