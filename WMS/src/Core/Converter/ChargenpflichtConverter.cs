/*
 * Turns a value whose text is "1" into the label "Chargenpflicht" and anything else, including
 * null, into an empty string; ConvertBack passes the value through.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using prireTec.classes.solsaTec;

namespace WMS.Core.Converter
{
    public class ChargenpflichtConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string s = "";
            // A null value gives a null string, which the check below skips.
            var v = value != null ? value.ToString() : null;
            if (v != null)
            {
                // Only the exact text "1" matches; "0", "true" or "01" keep the initial empty
                // string.
                switch (v)
                {
                    case "1":
                        s = "Chargenpflicht";
                        break;      
                }
             }
            return s;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
