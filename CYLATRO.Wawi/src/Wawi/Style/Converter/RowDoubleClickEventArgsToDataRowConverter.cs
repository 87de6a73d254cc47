using System;
using System.Globalization;
using System.Windows.Data;
using DevExpress.Xpf.Grid;

namespace CYLATRO.Wawi.Style.Converter
{
    /// <summary>
    /// Turns a double click on a grid row (the value; the converter parameter is its sender) into the row's data,
    /// which a command then gets; other values pass through.
    /// </summary>
    public class RowDoubleClickEventArgsToDataRowConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is EventArgs args ? Convert(parameter, args) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        protected virtual object Convert(object sender, EventArgs args)
        {
            return args is RowDoubleClickEventArgs rowArgs ? rowArgs.Row : args;
        }
    }
}
