/*
 * Ignores the bound value and returns true unless the warehouse option nChargen is 1, in which
 * case it returns false; ConvertBack returns its input unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace WMS.Core.Converter
{
    public class ChargeAnzeigenConverter: IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int sichtbar;
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 1)
                sichtbar = 0;
            else
                sichtbar = 1;
            return sichtbar != 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
