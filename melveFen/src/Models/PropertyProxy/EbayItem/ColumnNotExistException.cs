/*
 * Exception whose message, in German, names the given column as an invalid criterion.
 */
using System;

namespace melveFen.Models.PropertyProxy.EbayItem
{
    [Obsolete]
    public class ColumnNotExistException : Exception
    {
        public ColumnNotExistException(string columnName)
            : base(string.Format("{0} ist kein gültiges Kriterium", columnName))
        {
        }
    }
}
