using System;
using System.Globalization;

namespace CYLATRO.Database.Maintenance
{
    /// <summary>
    /// The size of one table as sp_spaceused gives it: texts such as "1234" rows and "3584 KB" reserved.
    /// </summary>
    public class TableSize
    {
        public string Rows { get; set; }

        public string ReservedSize { get; set; }

        /// <summary>
        /// The number in such a text; a size in KB becomes bytes ("3584 KB" gives 3670016). Empty gives 0.
        /// </summary>
        public static int Parse(string value)
        {
            var text = (value ?? string.Empty).Trim();
            var faktor = 1;
            if (text.EndsWith("KB", StringComparison.OrdinalIgnoreCase))
            {
                faktor = 1024;
                text = text.Substring(0, text.Length - 2).Trim();
            }

            return text.Length == 0 ? 0 : int.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture) * faktor;
        }
    }
}
