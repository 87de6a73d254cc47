/*
 * Maps position type codes to German labels for WPF display, comparing the value's ToString text.
 */
using System;
using System.Windows.Data;

namespace WMS.Core.Converter
{
    public class NPosTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Codes without a case keep this empty text, so 3 or 7 show blank while 6 shows
            // "Versandzuschlag". A null value also returns empty.
            var strValue = "";
            if (value == null)
                return "";

            switch (value.ToString())
            {
                case "0":
                    strValue = "Freiposition";
                    break;
                case "1":
                    strValue = "Artikel";
                    break;
                case "2":
                    strValue = "Versand";
                    break;
                case "6":
                    strValue = "Versandzuschlag";
                    break;
                case "10":
                    strValue = "Rabatt";
                    break;
                case "11":
                    strValue = "Gratisgeschenk";
                    break;
            }

            return strValue;
        }

        /// <summary>
        /// Passes the value through unchanged; no label is turned back into its code.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
