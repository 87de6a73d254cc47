/*
 * Saves and restores the state of a Windows Forms control tree as JSON text kept in a tree of
 * ILayoutSerializationData nodes. Each serializer gets its own node from the parent node, keyed by
 * the control's identifier, the first time the node is needed. It then walks its children by
 * asking the factory for a serializer per child and passing its own node as that child's parent.
 * Controls implementing ILayoutSerializableBySerializer run the process themselves through
 * callbacks; otherwise the default path restores children before the control's own value and saves
 * the control's own value before its children. Errors go to Trace and are swallowed, so one
 * failing control does not stop its siblings.
 */
namespace melveFen.Helper.Serializer;

using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer;

using Newtonsoft.Json;

public class LayoutSerializer<TControl> : ILayoutSerializer
    where TControl : Control
{
    /// <summary>
    /// Cached node for this control; stays null until the Data property is first read.
    /// </summary>
    private ILayoutSerializationData _data;
    private readonly ILayoutSerializationData _parentData;

    /// <summary>
    /// The constructor does not touch parentData, but it must be non-null by the first read of
    /// Data, which calls GetForChild on it.
    /// </summary>
    public LayoutSerializer(ILayoutSerializerFactory handlerFactory, TControl control, ILayoutSerializationData parentData)
    {
        HandlerFactory = handlerFactory;
        _parentData = parentData;
        Control = control;
    }

    public TControl Control { get; }

    public ILayoutSerializerFactory HandlerFactory { get; }

    /// <summary>
    /// This is the key under which this control's node is looked up in the parent node; the
    /// interface's identifier takes precedence over Control.Name.
    /// </summary>
    protected virtual string Identifier
    {
        get
        {
            if (Control is ILayoutSerializableIdentifier identifier)
            {
                return identifier.Identifier;
            }

            return Control.Name;
        }
    }

    protected ILayoutSerializationData Data
    {
        get
        {
            // The node is resolved once and then reused, so changing the identifier after the
            // first access does not move this control to another node.
            return _data ?? (_data = _parentData.GetForChild(Identifier));
        }
    }

    /// <summary>
    /// Empty by default; DeserializeParent calls it only when a stored value exists and the control
    /// does not implement ILayoutSerializableByData&lt;&gt;.
    /// </summary>
    protected virtual void DeserializeParentInternal()
    {
    }

    /// <summary>
    /// Empty by default; SerializeParent calls it only when the control does not implement
    /// ILayoutSerializableByData&lt;&gt;.
    /// </summary>
    protected virtual void SerializeParentInternal()
    {
    }

    /// <summary>
    /// Returns the first constructed ILayoutSerializableByData&lt;T&gt; among the runtime type's
    /// interfaces, so the value's type T can be read from its generic argument, or null when there
    /// is none.
    /// </summary>
    protected static Type GetLayoutSerializableDataInterface(object item)
    {
        if (item == null)
        {
            return null;
        }

        return item.GetType().GetInterfaces()
            .FirstOrDefault(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(ILayoutSerializableByData<>));
    }

    protected ILayoutSerializer GetSerializer(object control, ILayoutSerializerFactory handlerFactory = null)
    {
        // The child's serializer gets this serializer's node as its parent, which nests child
        // nodes under this one; an explicit factory overrides the one given at construction.
        return (handlerFactory ?? HandlerFactory).GetSerializer(control, Data);
    }

    protected virtual IEnumerable GetChildren()
    {
        if (Control is ILayoutSerializableChildren children)
        {
            return children.Children;
        }

        return Control.Controls;
    }

    protected virtual string SerializeData<TData>(TData data)
    {
        return JsonConvert.SerializeObject(data);
    }

    protected virtual string SerializeData(object data)
    {
        return JsonConvert.SerializeObject(data);
    }

    /// <summary>
    /// Empty text returns null without parsing, and a parse error is logged and also returns null,
    /// so callers cannot tell missing data from broken data.
    /// </summary>
    protected virtual object DeserializeData(string serializedData, Type type)
    {
        if (string.IsNullOrEmpty(serializedData))
        {
            return null;
        }

        try
        {
            return JsonConvert.DeserializeObject(serializedData, type);
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Deserialization of {Identifier} failed: {e.Message}");
        }

        return null;
    }

    /// <summary>
    /// Example: with a default of 5, empty text returns 5 straight away, and unparsable text logs a
    /// warning and also returns 5.
    /// </summary>
    protected virtual TData DeserializeData<TData>(string serializedData, TData defaultValue)
    {
        if (string.IsNullOrEmpty(serializedData))
        {
            return defaultValue;
        }

        try
        {
            return JsonConvert.DeserializeObject<TData>(serializedData);
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Deserialization of {Identifier} failed: {e.Message}");
        }

        return defaultValue;
    }

    public void Deserialize(ILayoutSerializerFactory handlerFactory = null)
    {
        // The serializer is assigned before the callback so the control can call back into this
        // object, for example into DeserializeDefault.
        if (Control is ILayoutSerializableBySerializer serializer)
        {
            serializer.Serializer = this;
            serializer.OnDeserialize(handlerFactory);
        }
        else
        {
            DeserializeDefault(handlerFactory);
        }
    }

    public void DeserializeDefault(ILayoutSerializerFactory handlerFactory = null)
    {
        // Children are restored before the control's own value, and each step has its own try
        // block, so a failure among the children still lets the parent be restored.
        try
        {
            DeserializeChildren(handlerFactory);
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Deserialization of {Identifier} failed: {e.Message}");
        }

        try
        {
            DeserializeParent();
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Deserialization of {Identifier} failed: {e.Message}");
        }
    }

    /// <summary>
    /// Follows the same order as DeserializeDefault, but hands the stored value back as TData
    /// instead of applying it, and returns null when the value is missing or cannot be read.
    /// </summary>
    public TData DeserializeAs<TData>(ILayoutSerializerFactory handlerFactory = null)
        where TData : class
    {
        try
        {
            DeserializeChildren(handlerFactory);
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Deserialization of {Identifier} failed: {e.Message}");
        }

        try
        {
            return DeserializeParentAs<TData>();
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Deserialization of {Identifier} failed: {e.Message}");
            return null;
        }
    }

    public void DeserializeParent()
    {
        if (string.IsNullOrEmpty(Data.Value))
        {
            // Without a stored value the control is left exactly as it is, and the internal hook
            // is not called either.
            return;
        }

        var iface = GetLayoutSerializableDataInterface(Control);
        if (iface != null)
        {
            // GenericTypeDefinition in this case is ILayoutSerializableByData<T>
            var prop = iface.GetProperties(BindingFlags.Instance | BindingFlags.Public).First(pi => pi.PropertyType == iface.GenericTypeArguments[0]);
            var obj = DeserializeData(Data.Value, iface.GetGenericArguments()[0]);
            // A null result from empty or unparsable text leaves the property's current value
            // unchanged.
            if (obj != null)
            {
                try
                {
                    prop.SetValue(Control, obj);
                }
                catch (Exception e)
                {
                    Trace.WriteLine($"WARNING: Deserialization of {Identifier} [{Data}] failed: {e.Message}");
                }
            }
        }
        else
        {
            DeserializeParentInternal();
        }
    }

    public TData DeserializeParentAs<TData>()
        where TData : class
    {
        try
        {
            // Passing null as the default makes missing, empty and unparsable values all come back
            // as null.
            return !string.IsNullOrEmpty(Data.Value) ? DeserializeData<TData>(Data.Value, null) : null;
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Deserialization of {Identifier} [{Data}] failed: {e.Message}");
            return null;
        }
    }

    public void DeserializeChild(object child, ILayoutSerializerFactory handlerFactory = null)
    {
        // When the factory has no serializer for a child, that child is skipped.
        var serializer = GetSerializer(child, handlerFactory);
        if (serializer == null)
        {
            return;
        }

        try
        {
            // Deserialize is called without a factory argument, so the factory passed here only
            // chooses this child's serializer.
            serializer.Deserialize();
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Desrialization of {Identifier} failed: {e.Message}");
        }
    }

    public void DeserializeChildren(ILayoutSerializerFactory handlerFactory = null)
    {
        foreach (var child in GetChildren())
        {
            DeserializeChild(child, handlerFactory);
        }
    }

    /// <summary>
    /// Runs in the reverse order of DeserializeDefault: the control's own value is written first,
    /// then the children.
    /// </summary>
    public void SerializeDefault(ILayoutSerializerFactory handlerFactory = null)
    {
        try
        {
            SerializeParent();
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Deserialization of {Identifier} failed: {e.Message}");
        }

        try
        {
            SerializeChildren(handlerFactory);
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Deserialization of {Identifier} failed: {e.Message}");
        }
    }

    public void Serialize(ILayoutSerializerFactory handlerFactory = null)
    {
        if (Control is ILayoutSerializableBySerializer serializer)
        {
            serializer.Serializer = this;
            serializer.OnSerialize(handlerFactory);
        }
        else
        {
            SerializeDefault(handlerFactory);
        }
    }

    /// <summary>
    /// Writes the given object as this control's value instead of reading it from the control, then
    /// saves the children.
    /// </summary>
    public void SerializeFrom<TData>(TData data, ILayoutSerializerFactory handlerFactory = null)
        where TData : class
    {
        try
        {
            SerializeParentFrom<TData>(data);
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Deserialization of {Identifier} failed: {e.Message}");
        }

        try
        {
            SerializeChildren(handlerFactory);
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Deserialization of {Identifier} failed: {e.Message}");
        }
    }

    public void SerializeParent()
    {
        try
        {
            var iface = GetLayoutSerializableDataInterface(Control);
            if (iface != null)
            {
                // GenericTypeDefinition in this case is ILayoutSerializableByData<T>
                var prop = iface.GetProperties(BindingFlags.Instance | BindingFlags.Public).First(pi => pi.PropertyType == iface.GenericTypeArguments[0]);
                // With the default JSON implementation a null property value becomes the text
                // null, so the node is cleared only when an override of SerializeData returns null
                // or empty.
                var data = SerializeData(prop.GetValue(Control));
                if (!string.IsNullOrEmpty(data))
                {
                    Data.Value = data;
                }
                else if (Data.Value != null)
                {
                    Data.Value = null;
                }
            }
            else
            {
                SerializeParentInternal();
            }
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Serialization of {Identifier} failed: {e.Message}");
        }
    }

    public void SerializeParentFrom<TData>(TData data)
        where TData : class
    {
        try
        {
            // Uses the same rule as SerializeParent: non-empty text replaces the node's value, and
            // empty text clears a value that is present.
            var n = SerializeData(data);
            if (!string.IsNullOrEmpty(n))
            {
                Data.Value = n;
            }
            else if (Data.Value != null)
            {
                Data.Value = null;
            }
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Serialization of {Identifier} failed: {e.Message}");
        }
    }

    public void SerializeChild(object child, ILayoutSerializerFactory handlerFactory = null)
    {
        var serializer = GetSerializer(child, handlerFactory);
        if (serializer == null)
        {
            return;
        }

        try
        {
            serializer.Serialize();
        }
        catch (Exception e)
        {
            Trace.WriteLine($"WARNING: Serialization of {Identifier} failed: {e.Message}");
        }
    }

    public void SerializeChildren(ILayoutSerializerFactory handlerFactory = null)
    {
        foreach (var child in GetChildren())
        {
            SerializeChild(child, handlerFactory);
        }
    }
}

/// <summary>
/// Lets a subclass expose the control's state as one typed SerializationData property; the two
/// hooks connect it to SerializeParentFrom and DeserializeParentAs.
/// </summary>
public abstract class LayoutSerializerByDataBase<T, TData> : LayoutSerializer<T>
    where T : Control
    where TData : class
{
    protected LayoutSerializerByDataBase(ILayoutSerializerFactory handlerFactory, T control, ILayoutSerializationData parentData)
        : base(handlerFactory, control, parentData)
    {
    }

    protected abstract TData SerializationData { get; set;  }

    protected override void SerializeParentInternal()
    {
        SerializeParentFrom<TData>(SerializationData);
    }

    protected override void DeserializeParentInternal()
    {
        // Runs only when a stored value exists; if that text cannot be parsed, the setter receives
        // null.
        SerializationData = DeserializeParentAs<TData>();
    }
}
