using System;

namespace lanvaFen
{
    /// <summary>
    /// Umwandlungen zwischen Enum-Werten und ihren Texten.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// Der Enum-Wert zum Namen (Groß-/Kleinschreibung egal) oder zur Zahl; eine <see cref="ArgumentException"/>, wenn
        /// der Text keinen Wert nennt.
        /// </summary>
        public static T GetEnumFromValue<T>(string cWert) where T : struct
        {
            return (T)Enum.Parse(typeof(T), cWert, true);
        }

        /// <summary>Der Anzeigename des Enum-Werts: der Name seines [Display]-Attributs, sonst sein Name.</summary>
        public static string GetEnumDisplayValue(Enum eWert)
        {
            return CYLATRO.Framework.Core.Tools.EnumHelper.GetEnumDisplayValue(eWert);
        }

        /// <summary>Der Enum-Wert, dessen [Description] der Text ist; eine <see cref="ArgumentException"/>, wenn keiner ihn trägt.</summary>
        public static T GetEnumFromDescription<T>(string cBeschreibung) where T : struct, Enum
        {
            return CYLATRO.Framework.Core.Tools.EnumHelper.GetEnumFromDescription<T>(cBeschreibung);
        }
    }
}
