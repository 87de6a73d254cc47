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

        /// <summary>Der Anzeigename des Werts (wie ihn das Framework liest: Display, sonst Description, sonst sein Name).</summary>
        public static string GetDisplayName(Enum eWert)
        {
            return CYLATRO.Framework.Core.Tools.Reflection.EnumReader.GetDisplayName(eWert);
        }
    }
}
