/*
 * Formats a bound value as a short date string and returns an empty string for null or for text
 * that does not parse as a date; ConvertBack passes the value through.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace WMS.Core.Converter
{
    public class DateTimeToStringConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                string returnString = "";
                DateTime dateTime = DateTime.MinValue;
                // On failure TryParse yields DateTime.MinValue, so a real MinValue also shows as
                // empty; parsing and formatting follow the current thread culture, not the culture
                // argument.
                DateTime.TryParse(value.ToString(), out dateTime);
                returnString = dateTime == DateTime.MinValue ? "" : dateTime.ToShortDateString();
                return returnString;
            }
            else
            {
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
