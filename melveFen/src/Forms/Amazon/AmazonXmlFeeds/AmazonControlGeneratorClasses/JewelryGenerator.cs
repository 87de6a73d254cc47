/*
 * Provides the Jewelry entry points with the same signatures as the other generators.
 * GenerateControl logs a fixed message and returns an empty placeholder control, and each Push
 * method returns true without touching any product data.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonControlGeneratorClasses
{
    internal static class JewelryGenerator
    {
        /// <summary>
        /// The log line leaves out the property name, so repeated calls all print the same text,
        /// and each call returns a new empty Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Control GenerateControl(string cName, System.Reflection.PropertyInfo info) {
            Debug.WriteLine($"Not available Jewelry");
            return new Control();
        }

        /// <summary>
        /// Returns true for any sender; nothing is read or written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PushCheckBoxValue(object sender, EventArgs e)
        {

            return true;

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PushComboBoxValue(object sender, EventArgs e) {
            return true;

        }
        /// <summary>
        /// Ignores all three arguments and reports success unconditionally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PushTextBoxValue(string Wert, System.Reflection.PropertyInfo Info, TextBox tb)
        {
            return true;

        }

    }
}
