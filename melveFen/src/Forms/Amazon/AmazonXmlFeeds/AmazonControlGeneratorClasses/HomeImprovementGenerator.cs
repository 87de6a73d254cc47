/*
 * Provides the HomeImprovement entry points with the same signatures as the other generators. The
 * control method returns an empty placeholder and logs the property name, and the three Push
 * methods return true without reading their arguments or changing any state.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonControlGeneratorClasses
{
    internal static class HomeImprovementGenerator
    {
        /// <summary>
        /// Logs every requested name, including ones ending in "Specified", and returns a fresh
        /// empty Control, never null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Control GenerateControl(string cName, System.Reflection.PropertyInfo info) {
            Debug.WriteLine($"Not available HomeImprovement {cName}");

            Control noControl = new Control();
            return noControl;
            
        }

        /// <summary>
        /// Returns true without reading the sender, so check box changes are not stored anywhere.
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
        /// Returns true without reading the text box, so callers cannot tell from the result
        /// whether a value was stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PushTextBoxValue(string Wert, System.Reflection.PropertyInfo Info, TextBox tb)
        {
            return true;

        }

    }
}
