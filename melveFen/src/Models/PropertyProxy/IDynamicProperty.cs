/*
 * A dynamic property has an Id and a PropertyName, is read and written as object, and exposes
 * NamedPropertyInfo and UpdateParentAndSaveInDb. A property class lists its properties, looks one
 * up by an int or a string id, and reports a System.Type.
 */
using System.Collections.Generic;
using prireTec.classes.Interfaces;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace melveFen.Models.PropertyProxy;

public interface IDynamicProperty : ICanUpdateParentAndSaveInDb
{
    int Id { get; }

    string PropertyName { get; }

    object GetValue();

    void SetValue(object value);

    NamedPropertyInfo NamedPropertyInfo { get; }

    void UpdateParentAndSaveInDb();
}

public interface IDynamicPropertyClass
{
    IList<IDynamicProperty> GetDynamicProperties();
    IDynamicProperty GetDynamicProperty(int id);
    IDynamicProperty GetDynamicProperty(string id);

    System.Type PropertyType { get;  }
}
