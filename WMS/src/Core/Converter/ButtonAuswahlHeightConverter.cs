/*
 * Works out the height of each button from the panel's height and the button count in the view
 * model, for buttons laid out in two columns.
 */
using System;
using System.Windows.Data;
using WMS.Retouren.ViewModels;

namespace WMS.Core.Converter
{
    class ButtonAuswahlHeightConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var ActualHeight = (double)values[0];
            var Model = (ButtonAuswahlViewModel)values[1];
            int count = Model.Buttons.Count;
            // Rounding count up to an even number gives the number of rows times two, and 6 is
            // subtracted for spacing; with a height of 300 and 5 buttons: 300*2/6-6 = 94.
            var height = ActualHeight * 2 / (count + count % 2) - 6;
            return height;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
