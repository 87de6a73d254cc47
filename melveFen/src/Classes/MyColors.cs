/*
 * Supplies a fixed palette of pale colors, made by lightening base colors with ControlPaint, plus
 * a helper that lightens any color and a reflection lookup that returns a palette entry by its
 * Color.Name.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Classes
{
    public class MyColors
    {
        public static Color MyRed = ControlPaint.LightLight(Color.Red);
        public static Color MyBlue = ControlPaint.LightLight(Color.Blue);
        public static Color MyGreen = ControlPaint.Light(ControlPaint.LightLight(Color.Green));
        public static Color MyCyan = ControlPaint.LightLight(Color.Cyan);

        /// <summary>
        /// These lighten the fields above a second time. Static initializers run in textual order,
        /// so the base fields must stay declared first, or these would read default(Color).
        /// </summary>
        public static Color MyLightRed = ControlPaint.LightLight(MyRed);
        public static Color MyLightBlue = ControlPaint.LightLight(MyBlue);
        public static Color MyLightGreen = ControlPaint.LightLight(MyGreen);
        public static Color MyLightCyan = ControlPaint.LightLight(MyCyan);


        public static Color light(Color oColor)
        {
            return ControlPaint.LightLight(oColor);
        }

        /// <summary>
        /// Gathers the value of every public static Color field and returns the one whose Name
        /// equals cName. Single throws when no field matches, and also when two fields end up with
        /// the same name.
        /// </summary>
        public static Color getByName(string cName)
        {
            return typeof(MyColors).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .Where(oField => oField.FieldType == typeof(Color)).Select(oField => (Color)oField.GetValue(null)).Single(oColor => oColor.Name == cName);
        }
    }
}
