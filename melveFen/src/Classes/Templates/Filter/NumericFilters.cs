/*
 * Number-formatting filters for templates, with one overload for decimal and one for double. Each
 * overload formats the value with a .NET format string and a culture name. The PredefinedFilter
 * attributes list ready-made argument strings, with names and descriptions, for German and US
 * two-decimal output.
 */
namespace melveFen.Classes.Templates.Filter
{
    using JetBrains.Annotations;
    using System.ComponentModel;
    using System.Globalization;

    static class NumericFilters
    {
        /// <summary>
        /// Called without arguments, the method uses "N" with de-DE, which gives German grouping
        /// and decimal separators.
        /// </summary>
        [Description("Formatiert eine Zahl entsprechend der Formatzeichenfolge und dem Land")]
        [PredefinedFilter(
             Name = @"Zahl deutsch, zweistellig",
             Code = @"'N2', 'de-DE'",
             Description = "Foo bar"
            ),
         PredefinedFilter(
             Name = @"Zahl amerikanisch, 2 stellig",
             Code = @"'N2', 'en-US'",
             Description = "Formatiert eine Zahl amerikanisch mit zwei Nachkommastellen"
            )
       ]
        [UsedImplicitly]
        public static string nummer(decimal fValue, string cFormatString = "N", string cCultureName = "de-DE")
        {
            // For 1234.5 with 'N2' and 'de-DE', this gives "1.234,50"; with 'en-US' it gives
            // "1,234.50". CultureInfo.GetCultureInfo throws CultureNotFoundException for an
            // unknown culture name.
            return fValue.ToString(cFormatString, CultureInfo.GetCultureInfo(cCultureName));
        }


        [PredefinedFilter(
             Name = @"Zahl amerikanisch, 2 stellig",
             Code = @"'N2', 'en-US'",
             Description = "Formatiert eine Zahl amerikanisch mit zwei Nachkommastellen"
            ),
         PredefinedFilter(
             Name = @"Zahl deutsch, zweistellig",
             Code = @"'N2', 'de-DE'",
             Description = "Foo bar"
            )
       ]
        [UsedImplicitly]
        [Description("Formatiert eine Zahl entsprechend der Formatzeichenfolge und dem Land")]
        public static string nummer(double fValue, string cFormatString = "N", string cCultureName = "de-DE")
        {
            // This matches the decimal overload, but the double value can carry binary rounding
            // into the formatted digits.
            return fValue.ToString(cFormatString, CultureInfo.GetCultureInfo(cCultureName));
        }
    }
}
