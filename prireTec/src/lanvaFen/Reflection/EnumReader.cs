using System;

namespace lanvaFen.Reflection
{
    /// <summary>
    /// Liest die Werte von Aufzählungen.
    /// </summary>
    public static class EnumReader
    {
        /// <summary>Die Zahl hinter dem Wert; null für einen Wert, den die Aufzählung nicht kennt.</summary>
        public static int? GetEnumValue(Enum eWert)
        {
            return Enum.IsDefined(eWert.GetType(), eWert) ? Convert.ToInt32(eWert) : (int?)null;
        }
    }
}
