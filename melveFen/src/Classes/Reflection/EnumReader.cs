/*
 * Maps each value of an enum T to a label: its DisplayName attribute if present, else its
 * Description attribute, else the member name. GetDisplayName looks up one value in a map that is
 * freshly built on each call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace melveFen.Classes.Reflection
{
	public static class EnumReader
	{
		public static Dictionary<int, string> GetDisplayNames<T>()
		{
		    var dictionary = new Dictionary<int, string>();
			Type type = typeof(T);
			
            // The int loop variable unboxes each value, so T must be an enum whose underlying type
            // is int; other underlying types throw InvalidCastException.
            foreach (int value in Enum.GetValues(type))
            {
                string name = Enum.GetName(type, value);
                MemberInfo member = type.GetMember(name)[0];

                string displayname = null;
                var displayNameAttribute = member.GetCustomAttributes(typeof(DisplayNameAttribute), false).OfType<DisplayNameAttribute>().FirstOrDefault();
			    if (displayNameAttribute != null)
			    {
			        displayname = displayNameAttribute.DisplayName;
			    }
                if (displayname == null) {
                    var descriptionAttribute = member.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();
			        if (descriptionAttribute != null)
			        {
			            displayname = descriptionAttribute.Description;
			        }
                }
                if (displayname == null)
                    displayname = member.Name;
                
                // An empty DisplayName or Description leaves the value out of the map. It does not
                // fall back to the member name, because only null triggers that fallback.
                if (!string.IsNullOrEmpty(displayname))
                    dictionary[value] = displayname;
            }

		    return dictionary;
		}

		public static string GetDisplayName<T>(int value)
		{
			// Throws KeyNotFoundException for a value that is undefined or whose label is empty.
			// The whole map is rebuilt by reflection on every call.
			return GetDisplayNames<T>()[value];
		}
	}
}
