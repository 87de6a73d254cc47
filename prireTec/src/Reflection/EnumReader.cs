using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace prireTec.Reflection
{
    /// <summary>
    /// Liest die Anzeigenamen einer Aufzählung (Description-Attribut, sonst der Name).
    /// </summary>
    public static class EnumReader
    {
        public static Dictionary<int, string> GetDisplayNames(Type tEnum)
        {
            var dNamen = new Dictionary<int, string>();
            foreach (FieldInfo oFeld in tEnum.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var oBeschreibung = oFeld.GetCustomAttribute<DescriptionAttribute>();
                dNamen[Convert.ToInt32(oFeld.GetValue(null))] = oBeschreibung != null ? oBeschreibung.Description : oFeld.Name;
            }
            return dNamen;
        }

        /// <summary>Der Anzeigename des Werts <paramref name="nWert"/> der Aufzählung <typeparamref name="T"/>.</summary>
        public static string GetDisplayName<T>(this int nWert)
        {
            return GetDisplayNames(typeof(T))[nWert];
        }
    }
}
