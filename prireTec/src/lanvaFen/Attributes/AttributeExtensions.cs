using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace lanvaFen.Attributes
{
    /// <summary>
    /// Liest die Anzeige-Attribute eines Members.
    /// </summary>
    public static class AttributeExtensions
    {
        /// <summary>Der Anzeigename aus dem <see cref="DisplayNameAttribute"/> des Members; ohne Attribut null.</summary>
        public static string DisplayName(this MemberInfo oMember)
        {
            return oMember.GetCustomAttributes(typeof(DisplayNameAttribute), true).OfType<DisplayNameAttribute>().FirstOrDefault()?.DisplayName;
        }
    }
}
