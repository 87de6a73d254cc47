/*
 * Adds an offset to a width and subtracts it again on the way back. The offset is -25 by default
 * or taken from the converter parameter.
 */
using System;
using System.Windows.Data;

namespace WMS.Core.Converter
{
    public class TreeViewItemConverter : IValueConverter
    {
        public TreeViewItemConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing needs a double, so null or an int throws here.
            var actualWidth = (double)value;
            var returnValue = -25.0;

            if (parameter != null)
            {
                // A parameter that fails to parse sets the offset to 0, not -25. For example,
                // width 200 with no parameter gives 175.
                double.TryParse(parameter.ToString(), out returnValue);
            }

            return actualWidth + returnValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var actualWidth = (double)value;
            var returnValue = -25.0;
            if (parameter != null)
            {
                double.TryParse(parameter.ToString(), out returnValue);
            }

            // Subtracting the same offset undoes Convert, so 175 with no parameter becomes 200.
            return actualWidth - returnValue;
        }
    }
}
