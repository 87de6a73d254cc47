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
            // The checked button sends its parameter back unchanged, whatever its type; the button that gets
            // unchecked sends nothing, so it does not put back the old selection.
            return value is true ? parameter : Binding.DoNothing;
        }
    }
}
