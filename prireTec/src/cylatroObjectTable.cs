using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace prireTec
{
    /// <summary>
    /// Eine Zeile einer Liste der Oberfläche, die kein Datensatz einer Tabelle ist: ihre Spalten sind die Eigenschaften
    /// der abgeleiteten Klasse.
    /// </summary>
    public class cylatroObjectTable : cylatroObject
    {
        /// <summary>Der aktuelle Wert der gleichnamigen Eigenschaft, als Text mit dem Typ ihres Werts.</summary>
        protected override cylatroMember getVirtuellenMember(string cName)
        {
            PropertyInfo oEigenschaft = Eigenschaften().FirstOrDefault(p => p.Name == cName);
            if (oEigenschaft == null)
                return null;
            object oWert = oEigenschaft.GetValue(this, null);
            return new cylatroMember(cName, ToText(oWert), oWert == null ? SqlTypVon(oEigenschaft.PropertyType) : SqlTypVon(oWert)) { IstVirtuell = true };
        }

        protected override IEnumerable<string> getVirtuelleMemberNamen()
        {
            return Eigenschaften().Select(p => p.Name);
        }

        private IEnumerable<PropertyInfo> Eigenschaften()
        {
            return GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.DeclaringType != typeof(cylatroObject) && p.DeclaringType != typeof(cylatroObjectTable));
        }
    }
}
