using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace CYLATRO.Wawi.Mvvm.ComponentModel
{
    public static class DisplayInfoExtensions
    {
        /// <summary>
        /// Reads the <see cref="DisplayAttribute"/> of the member (localized through its resource type), else its
        /// <see cref="DisplayNameAttribute"/>; false when it has neither.
        /// </summary>
        public static bool TryGetDisplayInfo(this MemberInfo member, ref DisplayData displayData)
        {
            var display = member.GetCustomAttribute<DisplayAttribute>(true);
            if (display != null)
            {
                displayData.Name = display.GetName() ?? member.Name;
                displayData.Description = display.GetDescription();
                return true;
            }

            var displayName = member.GetCustomAttribute<DisplayNameAttribute>(true);
            if (displayName != null)
            {
                displayData.Name = displayName.DisplayName;
                return true;
            }

            return false;
        }
    }
}
