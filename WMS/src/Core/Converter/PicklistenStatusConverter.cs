/*
 * Maps pick list status codes to German labels for WPF display. For codes 10 to 40 it uses the
 * same labels as the packing status converter, and it adds 5 for "Schwebend".
 */
using System;
using System.Windows.Data;

namespace WMS.Core.Converter
{
    public class PicklistenStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a null value leaves this empty, because every non-null code reaches the switch.
            var strValue = "";
            if (value == null)
            {
                return strValue;
            }
            switch (value.ToString())
            {
                case "5":
                    strValue = "Schwebend";
                    break;
                case "10":
                    strValue = "Angelegt";
                    break;
                case "11":
                    strValue = "In Bearbeitung";
                    break;
                case "20":
                    strValue = "Gepickt";
                    break;
                case "30":
                    strValue = "In Box";
                    break;
                case "35":
                    strValue = "Gedruckt";
                    break;
                case "40":
                    strValue = "Verpackt";
                    break;
                // Any other code, for example 15 or "abc", shows "Unbekannt" rather than a blank.
                default:
                    strValue = "Unbekannt";
                    break;
            }

            return strValue;
        }

        /// <summary>
        /// Returns the value unchanged; labels are not mapped back to codes.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
