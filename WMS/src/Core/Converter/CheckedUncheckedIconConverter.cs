/*
 * Picks the checked or unchecked checkbox image from the application's resources for a bound
 * value. Null returns null, text that parses as the integer 1 gives the checked image, and
 * anything else gives the unchecked one. ConvertBack returns its input unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace WMS.Core.Converter
{
    public class CheckedUncheckedIconConverter : IValueConverter
    {
        #region Implementation of IValueConverter
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int iValue = 0;
            if (value == null)
            {
                return null;
            }
            // If parsing fails, iValue stays 0, so "True" or "yes" show the unchecked image.
            int.TryParse(value.ToString(), out iValue);
            ImageSource imgSrc = null;
            BitmapImage urlImage = new BitmapImage();
            // UriSource is set between BeginInit and EndInit, so the source takes effect at
            // EndInit.
            urlImage.BeginInit();
            if (iValue == 1)
                urlImage.UriSource = new Uri(@"pack://application:,,,/WMS;component/Theme/Resources/checked_checkbox.png");
            else
                urlImage.UriSource = new Uri(@"pack://application:,,,/WMS;component/Theme/Resources/unchecked_checkbox.png");
            urlImage.EndInit();
            imgSrc = urlImage;
            return imgSrc;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        #endregion
    }

}
