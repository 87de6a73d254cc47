/*
 * Turns an order status into a display label: values whose text is "1" or "2" get a label, any
 * other value gives an empty string, and ConvertBack returns the value unchanged.
 */
using System;
using System.Windows.Data;

namespace WMS.Core.Converter
{
    public class AuftragStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var retVal = "";
            // Comparing the text lets an integer 1 or the string "1" match the same case; a null
            // value throws here.
            switch (value.ToString())
            {
                case "1":
                    retVal = "Teil lieferbar";
                    break;
                case "2":
                    retVal = "Komplett lieferbar";
                    break;
            }
            return retVal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
