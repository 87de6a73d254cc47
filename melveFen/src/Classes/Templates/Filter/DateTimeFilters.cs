/*
 * Template filter that formats a date with a .NET format string and a culture name, defaulting to
 * German.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace melveFen.Classes.Templates.Filter
{
	internal class DateTimeFilters
	{
		[Description("Formatiert die Datumsangabe")]
		[PredefinedFilter(Name = "YYYY-MM-DD", Code = "'yyyy-MM-dd', 'de-DE'", Description = "Formatiert das Datum gemäß ISO-Norm 8601")]
		public static string datum(DateTime dValue, string cFormat = "", string cLand = "de-DE")
		{
			// An empty format gives the general date/time pattern, and an unknown culture name
			// makes GetCultureInfo throw.
			return dValue.ToString(cFormat, CultureInfo.GetCultureInfo(cLand));
		}
	}
}
