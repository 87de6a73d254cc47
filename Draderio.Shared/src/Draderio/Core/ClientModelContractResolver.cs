using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Draderio.Core
{
    /// <summary>
    /// Serializes a <see cref="ClientModelBase"/> with only the properties marked as changed, so a
    /// request carries the fields the caller assigned and nothing else.
    /// </summary>
    public class ClientModelContractResolver : DefaultContractResolver
    {
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            if (typeof(ClientModelBase).IsAssignableFrom(property.DeclaringType))
            {
                var name = property.UnderlyingName;
                property.ShouldSerialize = o => ((ClientModelBase)o).HasChanged(name);
            }

            return property;
        }
    }
}
