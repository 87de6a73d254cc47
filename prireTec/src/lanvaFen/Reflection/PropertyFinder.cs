using System;
using System.Collections.Generic;
using System.Linq;
using lanvaFen.Attributes;

namespace lanvaFen.Reflection
{
    /// <summary>
    /// Sucht die lesbaren öffentlichen Eigenschaften eines Typs, auf Wunsch durch dessen Objekt-Eigenschaften hindurch.
    /// </summary>
    public class PropertyFinder
    {
        public static readonly PropertyFinder Instance = new PropertyFinder();

        private PropertyFinder()
        {
        }

        /// <summary>
        /// Die Eigenschaften von <paramref name="tType"/> mit Pfad. <paramref name="bListen"/> nimmt Listen auf (ohne in
        /// sie hinabzusteigen), <paramref name="bRekursiv"/> steigt in Objekt-Eigenschaften hinab; ein Typ, der im Pfad
        /// schon vorkommt, wird nicht nochmals betreten.
        /// </summary>
        public IEnumerable<NamedPropertyInfo> GetPropertiesRecursive(Type tType, VisibleAttributeModes eModes, bool bListen, bool bRekursiv)
        {
            return GetPropertiesRecursive(tType, eModes, bListen, bRekursiv, string.Empty, new Stack<Type>());
        }

        private IEnumerable<NamedPropertyInfo> GetPropertiesRecursive(Type tType, VisibleAttributeModes eModes, bool bListen, bool bRekursiv, string cPfad, Stack<Type> tTypen)
        {
            tTypen.Push(tType);
            foreach (var oProperty in tType.GetProperties().Where(o => o.CanRead && !o.GetIndexParameters().Any()))
            {
                if (!eModes.HasFlag(VisibleAttributeModes.ForceAttribute) && !oProperty.IsBrowsable())
                {
                    continue;
                }

                var oNamed = new NamedPropertyInfo(string.IsNullOrEmpty(cPfad) ? oProperty.Name : cPfad + "." + oProperty.Name, oProperty);
                if (oNamed.IsEnumerable)
                {
                    if (bListen)
                    {
                        yield return oNamed;
                    }

                    continue;
                }

                yield return oNamed;

                bool bEinfach = oProperty.PropertyType.IsPrimitive || oProperty.PropertyType.IsEnum || oProperty.PropertyType.Namespace == "System";
                if (bRekursiv && !bEinfach && !tTypen.Contains(oProperty.PropertyType))
                {
                    foreach (var oChild in GetPropertiesRecursive(oProperty.PropertyType, eModes, bListen, true, oNamed.Name, tTypen))
                    {
                        yield return oChild;
                    }
                }
            }

            tTypen.Pop();
        }
    }
}
