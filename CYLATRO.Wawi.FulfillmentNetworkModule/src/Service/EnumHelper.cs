/*
 * Extension that returns the first attribute of type T declared on an enum value's named member,
 * or null when it has none.
 */
using System;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service
{
  public static class EnumHelper
  {
    public static T GetAttributeOfType<T>(this Enum enumVal) where T : Attribute
    {
      var type = enumVal.GetType();
      var memInfo = type.GetMember(enumVal.ToString());
      var attributes = memInfo[0].GetCustomAttributes(typeof(T), false);
      return (attributes.Length > 0) ? (T)attributes[0] : null;
    }
  }
}
