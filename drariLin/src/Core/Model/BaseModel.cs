/*
 * Turns any derived model into a dictionary of its public property names and values by reflection,
 * so DotLiquid templates can read each property by name.
 */
namespace drariLin.Core.Model
{
    using System.Collections.Generic;
    using System.Reflection;

    using DotLiquid;

    public class BaseModel : ILiquidizable
    {
        public object ToLiquid()
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            IList<PropertyInfo> properties = new List<PropertyInfo>(GetType().GetProperties());
            foreach (PropertyInfo property in properties)
            {
                // Values are read at call time, so the dictionary is a snapshot rather than a live
                // view.
                values.Add(property.Name, property.GetValue(this, null));
            }
            return values;
        }

        public BaseModel()
        {
        }
    }
}
