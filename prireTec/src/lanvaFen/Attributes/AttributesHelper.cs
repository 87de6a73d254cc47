using System;
using System.Linq;

namespace lanvaFen.Attributes
{
    /// <summary>
    /// Liest Attribute von Typen.
    /// </summary>
    public static class AttributesHelper
    {
        /// <summary>
        /// Das erste Attribut <typeparamref name="T"/> des Typs (mit <paramref name="bGeerbt"/> auch der Basistypen); ohne
        /// Attribut null, oder ein Fehler, wenn <paramref name="bPflicht"/>.
        /// </summary>
        public static T GetCustomAttribute<T>(Type tTyp, bool bGeerbt, bool bPflicht) where T : Attribute
        {
            T oAttribut = tTyp.GetCustomAttributes(typeof(T), bGeerbt).OfType<T>().FirstOrDefault();
            if (oAttribut == null && bPflicht)
                throw new InvalidOperationException(tTyp.FullName + " hat kein " + typeof(T).Name + ".");
            return oAttribut;
        }

        /// <summary>
        /// Alle Attribute <typeparamref name="T"/> des Typs (mit <paramref name="bGeerbt"/> auch der Basistypen).
        /// </summary>
        public static T[] GetCustomAttributes<T>(Type tTyp, bool bGeerbt) where T : Attribute
        {
            return tTyp.GetCustomAttributes(typeof(T), bGeerbt).OfType<T>().ToArray();
        }
    }
}
