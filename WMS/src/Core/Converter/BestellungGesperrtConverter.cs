/*
 * Shows a lock icon for orders whose value reads "1" and nothing otherwise. The image is loaded on
 * first use and kept for each later call on the same converter instance.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows;
using WMS.Properties;

namespace WMS.Core.Converter
{
    class BestellungGesperrtConverter : IValueConverter
    {
        protected ImageSource ImageCache = null;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value.ToString() == "1")
            {
                // Loads lazily so the image is built only when a locked row is first displayed.
                if (ImageCache == null)
                {
                    try
                    {
                        var img = new BitmapImage();
                        img.BeginInit();
                        // Pack URI pointing to an image compiled into the WMS assembly as a
                        // resource.
                        img.UriSource = new Uri(@"pack://application:,,,/WMS;component/Theme/Resources/lock_black.png");
                        img.EndInit();
                        ImageCache = img;
                    }
                    catch (Exception)
                    {
                    }
                }
                return ImageCache;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
