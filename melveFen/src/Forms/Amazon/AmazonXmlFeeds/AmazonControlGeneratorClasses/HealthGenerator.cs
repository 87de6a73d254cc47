/*
 * Offers the same entry points as the other generators but has no health-specific behaviour.
 * GenerateControl always logs the name and returns an empty Control, and every push method returns
 * true without reading its arguments or changing product data.
 */
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonControlGeneratorClasses
{
    static class HealthGenerator
    {
        internal static Control GenerateControl(string cName, PropertyInfo info)
        {
            Debug.WriteLine(string.Format("Control fehlt: {0}", cName));
            Control a = new Control();
            return a;
        }

        internal static bool PushCheckBoxValue(object sender, System.EventArgs e)
        {
            return true;
        }

        internal static bool PushComboBoxValue(object sender, System.EventArgs e)
        {
            return true;
        }

        internal static bool PushTextBoxValue(string Wert, PropertyInfo Info, TextBox tb)
        {
            return true;
        }
    }
}
