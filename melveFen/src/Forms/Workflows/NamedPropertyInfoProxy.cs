using System;
using System.Reflection;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Forms.Workflows;

/// <summary>
/// The property chosen in the workflow property picker: its name, the name it is shown by and its type.
/// </summary>
public class NamedPropertyInfoProxy
{
    public NamedPropertyInfoProxy(PropertyInfo propertyInfo)
    {
        PropertyInfo = propertyInfo;
    }

    public PropertyInfo PropertyInfo { get; }

    public string Name => PropertyInfo.Name;

    /// <summary>The property's DisplayName where it has one, else its name.</summary>
    public string DisplayName => PropertyInfo.DisplayName() ?? PropertyInfo.Name;

    public Type PropertyType => PropertyInfo.PropertyType;
}
