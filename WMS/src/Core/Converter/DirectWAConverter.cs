/*
 * Turns a status code of 0, 1 or 2 into one of three status icons for WPF binding, loading each
 * bitmap from the WMS assembly's resources on first use and reusing it afterwards. Each converter
 * instance keeps its own three cached images, so an icon is built only once per instance. The
 * oSource field carries the image chosen by the latest call out of the try block.
 */
using System;
using System.Windows.Data;
using ImageSource = System.Windows.Media.ImageSource;

namespace WMS.Core.Converter
{
    public class DirectWAConverter : IValueConverter
    {
        protected ImageSource ImageCache;
	    protected ImageSource ImageCacheBox;
	    protected ImageSource ImageCacheMoPack;

        /// <summary>
        /// Holds the last image chosen. Because it is a field, a call whose image load throws
        /// returns the image from an earlier successful call, or null if there was none.
        /// </summary>
        private ImageSource oSource;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The check compares ToString text, so the integer 1 and the string "1" both match.
            // Anything else, for example 3 or "01", yields null before any image work.
            if (value == null || value.ToString() != "1" && value.ToString() != "2" && value.ToString() != "0")
                return null;

            try
            {
                switch (value.ToString())
                {
                    case "1":
                        if (ImageCache == null)
                        {
                            var oImage = new System.Windows.Media.Imaging.BitmapImage();
                            // BeginInit and EndInit bracket the UriSource assignment, so the
                            // bitmap is initialised once with that source.
                            oImage.BeginInit();
                            oImage.UriSource = new Uri("pack://application:,,,/WMS;component/Theme/Resources/Status/FastFlow.png");
                            oImage.EndInit();
                            oSource = ImageCache = oImage;
                        }
                        else
                        {
                            oSource = ImageCache;
                        }
                        break;
                    case "0":
                        if (ImageCacheBox == null)
                        {
                            var oImage = new System.Windows.Media.Imaging.BitmapImage();
                            oImage.BeginInit();
                            oImage.UriSource = new Uri("pack://application:,,,/WMS;component/Theme/Resources/Status/Boxen.png");
                            oImage.EndInit();
                            oSource = ImageCacheBox = oImage;
                        }
                        else
                        {
                            oSource = ImageCacheBox;
                        }
                        break;
                    case "2":
                        if (ImageCacheMoPack == null)
                        {
                            var oImage = new System.Windows.Media.Imaging.BitmapImage();
                            oImage.BeginInit();
                            oImage.UriSource = new Uri("pack://application:,,,/WMS;component/Theme/Resources/Status/MobilerPacktisch.png");
                            oImage.EndInit();
                            oSource = ImageCacheMoPack = oImage;
                        }
                        else
                        {
                            oSource = ImageCacheMoPack;
                        }
                        break;
                }
            }
            catch (Exception) { }


            return oSource;
        }

        /// <summary>
        /// There is no reverse mapping; the incoming value is passed back unchanged.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
