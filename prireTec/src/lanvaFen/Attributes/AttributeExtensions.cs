using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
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

        /// <summary>Die Beschreibung aus dem <see cref="DescriptionAttribute"/> des Members; ohne Attribut null.</summary>
        public static string Description(this MemberInfo oMember)
        {
            return oMember.GetCustomAttributes(typeof(DescriptionAttribute), true).OfType<DescriptionAttribute>().FirstOrDefault()?.Description;
        }

        /// <summary>Der Hinweis aus dem <see cref="ObsoleteAttribute"/> des Members (leer ohne Text); nicht veraltet null.</summary>
        public static string Obsolete(this MemberInfo oMember)
        {
            ObsoleteAttribute oObsolete = oMember.GetCustomAttributes(typeof(ObsoleteAttribute), true).OfType<ObsoleteAttribute>().FirstOrDefault();
            return oObsolete == null ? null : oObsolete.Message ?? string.Empty;
        }

        /// <summary>Die Art des Inhalts aus dem <see cref="DataTypeAttribute"/> des Members (z.B. "Html", "ImageUrl"); ohne Attribut null.</summary>
        public static string ContentType(this MemberInfo oMember)
        {
            return oMember.GetCustomAttributes(typeof(DataTypeAttribute), true).OfType<DataTypeAttribute>().FirstOrDefault()?.GetDataTypeName();
        }

        /// <summary>Ob der Member angezeigt werden darf: nur ein <see cref="BrowsableAttribute"/> mit false verbirgt ihn.</summary>
        public static bool IsBrowsable(this MemberInfo oMember)
        {
            return oMember.GetCustomAttributes(typeof(BrowsableAttribute), true).OfType<BrowsableAttribute>().All(o => o.Browsable);
        }
    }
}
