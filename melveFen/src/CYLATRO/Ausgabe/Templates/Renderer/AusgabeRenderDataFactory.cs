using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using prireTec.Templates.Renderer;

namespace CYLATRO.Ausgabe.Templates.Renderer
{
    /// <summary>
    /// Builds the render data of an output's design object, and names the fields that its type gives for the standard
    /// values of an output (<see cref="AusgabeDefaultParameterAttribute"/>).
    /// </summary>
    public static class AusgabeRenderDataFactory
    {
        /// <summary>
        /// The render data of <paramref name="designObjekt"/>. Imported templates read the same fields; the flag only says
        /// which business transactions the object came from.
        /// </summary>
        public static IRenderData GetRenderData(object designObjekt, bool isFromImport) => new AusgabeRenderData(designObjekt);

        /// <summary>
        /// The fields of the design object's type that hold <paramref name="parameter"/>, by their full name, with the
        /// property each ends in. Empty without a design object or when its type names none.
        /// </summary>
        public static Dictionary<string, PropertyInfo> GetReportStandardParameter(this IRenderData renderData, AusgabeStandardParameter parameter)
        {
            Dictionary<string, PropertyInfo> result = new Dictionary<string, PropertyInfo>();
            foreach (AusgabeDefaultParameterAttribute attribute in GetAttributes(renderData).Where(a => a.AusgabeStandardParameter == parameter))
            {
                PropertyInfo property = FindProperty(((AusgabeRenderData)renderData).DesignObjekt.GetType(), attribute.Fullname);
                if (property != null && !result.ContainsKey(attribute.Fullname))
                {
                    result.Add(attribute.Fullname, property);
                }
            }

            return result;
        }

        /// <summary>The full name of the first field that the design object's type gives for <paramref name="parameter"/>, else null.</summary>
        public static string GetReportDefaultParameter(this IRenderData renderData, AusgabeStandardParameter parameter) =>
            GetAttributes(renderData).FirstOrDefault(a => a.AusgabeStandardParameter == parameter)?.Fullname;

        private static IEnumerable<AusgabeDefaultParameterAttribute> GetAttributes(IRenderData renderData) =>
            (renderData as AusgabeRenderData)?.DesignObjekt?.GetType().GetCustomAttributes<AusgabeDefaultParameterAttribute>(true)
            ?? Enumerable.Empty<AusgabeDefaultParameterAttribute>();

        /// <summary>Follows a dotted path ("Kunde.cMail") through the properties of <paramref name="type"/>.</summary>
        private static PropertyInfo FindProperty(Type type, string fullname)
        {
            PropertyInfo property = null;
            foreach (string name in fullname.Split('.'))
            {
                property = type?.GetProperty(name);
                type = property?.PropertyType;
            }

            return property;
        }
    }
}
