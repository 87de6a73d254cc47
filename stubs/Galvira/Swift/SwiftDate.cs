// Stand-in for the banking SDK's SWIFT date (not served by NuGet): a calendar day.
using System;
using System.Globalization;

namespace Galvira.Swift
{
    public struct SwiftDate
    {
        private readonly DateTime _date;

        public SwiftDate(DateTime date)
        {
            _date = date.Date;
        }

        public SwiftDate(int year, int month, int day)
        {
            _date = new DateTime(year, month, day);
        }

        public DateTime ToDateTime() => _date;

        /// <summary>Reads YYMMDD (years 00..79 are 20xx, 80..99 are 19xx).</summary>
        internal static SwiftDate ParseYYMMDD(string text)
        {
            var year = int.Parse(text.Substring(0, 2), CultureInfo.InvariantCulture);
            return new SwiftDate((year < 80 ? 2000 : 1900) + year, int.Parse(text.Substring(2, 2), CultureInfo.InvariantCulture), int.Parse(text.Substring(4, 2), CultureInfo.InvariantCulture));
        }

        public override string ToString() => _date.ToString("yyMMdd", CultureInfo.InvariantCulture);
    }
}
