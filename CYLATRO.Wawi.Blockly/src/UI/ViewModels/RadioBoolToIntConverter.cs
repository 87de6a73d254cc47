using System;
using System.Globalization;
using System.Windows.Data;

namespace CYLATRO.Wawi.Blockly.UI.ViewModels
{
    /// <summary>
    /// Binds an int to a group of radio buttons. Each button passes its own value as the parameter,
    /// and a missing parameter counts as "0".
    /// </summary>
    class RadioBoolToIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var current = (int)value;
            var expected = parameter?.ToString() ?? "0";
            return (current == int.Parse(expected, CultureInfo.InvariantCulture));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Sends the button's parameter back unchanged, whatever its type.
            return parameter;
        }
    }
}
