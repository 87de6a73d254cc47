/*
 * Maps a SQL Server column type to the provider-neutral DbType, so that a value handed over by
 * name can carry its type to a command.
 */
using System;
using System.Data;

namespace CYLATRO.Database.Conversion
{
    /// <summary>
    /// Conversions between the data layer's types (read as <c>Conversion.DbTypeConvert</c>, as its users name it).
    /// </summary>
    public static class Conversion
    {
        /// <summary>
        /// The <see cref="DbType"/> of a SQL Server type, for values handed to a command by name (<see cref="IDbValue"/>).
        /// </summary>
        public static class DbTypeConvert
        {
            /// <summary>
            /// A pure lookup without state: each SqlDbType listed below yields one DbType, and
            /// several SQL types share a target.
            /// </summary>
            public static DbType ConvertToDbType(SqlDbType sqlDbType)
            {
                switch (sqlDbType)
                {
                    case SqlDbType.BigInt: return DbType.Int64;
                    case SqlDbType.Binary:
                    case SqlDbType.Image:
                    case SqlDbType.Timestamp:
                    // Timestamp (rowversion) joins the byte-array types because its value is read
                    // and written as bytes.
                    case SqlDbType.VarBinary: return DbType.Binary;
                    case SqlDbType.Bit: return DbType.Boolean;
                    // The non-Unicode types (Char, VarChar, Text) map to the Ansi forms and the
                    // N-types to the Unicode forms; only Char and NChar keep FixedLength.
                    case SqlDbType.Char: return DbType.AnsiStringFixedLength;
                    case SqlDbType.Date: return DbType.Date;
                    case SqlDbType.DateTime:
                    // SmallDateTime widens to DateTime, so the column's coarser precision is not
                    // carried by the DbType.
                    case SqlDbType.SmallDateTime: return DbType.DateTime;
                    case SqlDbType.DateTime2: return DbType.DateTime2;
                    case SqlDbType.DateTimeOffset: return DbType.DateTimeOffset;
                    case SqlDbType.Decimal: return DbType.Decimal;
                    // SQL Server's float is eight bytes and so becomes Double, while Real is four
                    // bytes and becomes Single.
                    case SqlDbType.Float: return DbType.Double;
                    case SqlDbType.Int: return DbType.Int32;
                    case SqlDbType.Money:
                    case SqlDbType.SmallMoney: return DbType.Currency;
                    case SqlDbType.NChar: return DbType.StringFixedLength;
                    case SqlDbType.NText:
                    case SqlDbType.NVarChar: return DbType.String;
                    case SqlDbType.Real: return DbType.Single;
                    case SqlDbType.SmallInt: return DbType.Int16;
                    case SqlDbType.Text:
                    case SqlDbType.VarChar: return DbType.AnsiString;
                    case SqlDbType.Time: return DbType.Time;
                    case SqlDbType.TinyInt: return DbType.Byte;
                    case SqlDbType.UniqueIdentifier: return DbType.Guid;
                    case SqlDbType.Variant: return DbType.Object;
                    case SqlDbType.Xml: return DbType.Xml;
                    // A type without a case, such as SqlDbType.Structured, throws here and names
                    // the unmatched value.
                    default: throw new ArgumentOutOfRangeException(nameof(sqlDbType), sqlDbType, "No DbType for this SQL Server type.");
                }
            }
        }
    }
}
