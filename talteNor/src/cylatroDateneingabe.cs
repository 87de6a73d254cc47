/*
 * Defines enums for value types (integer, real, varchar) and for validation checks.
 */
using System.Windows.Forms;

namespace talteNor
{
    public enum DataType
    {
        integer,
        real,
        varchar
    };

    public enum Validation
    {
        notEmtpy,
        notNegative,
        date,
        datetime
    };
}
