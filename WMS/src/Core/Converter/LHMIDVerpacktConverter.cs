/*
 * Translates packing status codes of a load carrier into German display labels for WPF binding,
 * matching on the value's ToString text.
 */
using System;
using System.Windows.Data;

namespace WMS.Core.Converter
{
    public class LHMIDVerpacktConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Starting empty means null and any code other than 10, 11, 20, 30, 35 and 40 show as
            // a blank label; for example, 15 gives an empty string.
            var nLHMIDVerpackt = "";
            if (value == null)
                return nLHMIDVerpackt;

            switch (value.ToString())
            {
                case "10":
                    nLHMIDVerpackt = "Angelegt";
                    break;
                case "11":
                    nLHMIDVerpackt = "In Bearbeitung";
                    break;
                case "20":
                    nLHMIDVerpackt = "Gepickt";
                    break;
                case "30":
                    nLHMIDVerpackt = "In Box";
                    break;
                case "35":
                    nLHMIDVerpackt = "Gedruckt";
                    break;
                case "40":
                    nLHMIDVerpackt = "Verpackt";
                    break;
            }

            return nLHMIDVerpackt;
        }

        /// <summary>
        /// Returns the value unchanged rather than mapping a label back to its code.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
