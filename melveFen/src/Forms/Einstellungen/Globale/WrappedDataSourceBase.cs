/*
 * Exposes a wrapped object's properties through the Get and Set calls, keyed by the calling
 * member's name via CallerMemberName. The non-generic class takes the object on every call, while
 * the generic subclass keeps it from its constructor and forwards to it. Reads run the property
 * expression against the object. Writes read the current value first, then pass Set a setter built
 * from the expression's PropertyInfo.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using CYLATRO.Domain.Base;
using lanvaFen.Reflection;
using prireTec.classes.Models;

namespace melveFen.Forms.Einstellungen.Globale;

internal abstract class WrappedDataSourceBase : ChangeTrackingObject, ISupportsChangeNotification
{
    public virtual bool HasChanged
    {
        get
        {
            return IsDirty();
        }
    }

    protected TWrappedPropertyType GetWrapped<TWrappedType, TWrappedPropertyType>(
        TWrappedType wrappedItem,
        Expression<Func<TWrappedType, TWrappedPropertyType>> wrappedProperty,
        [CallerMemberName] string? propertyName = null)
    {
        // The expression is compiled again on every read, including the read that each write
        // performs.
        return Get(() => wrappedProperty.Compile().Invoke(wrappedItem), propertyName);
    }

    protected bool SetWrapped<TWrappedType, TWrappedPropertyType>(
        TWrappedType wrappedItem,
        Expression<Func<TWrappedType, TWrappedPropertyType>> wrappedProperty,
        TWrappedPropertyType value,
        [CallerMemberName] string? propertyName = null)
    {
        // The value is read before writing so that Set receives both the old and the new value.
        TWrappedPropertyType oldValue = GetWrapped(wrappedItem, wrappedProperty, propertyName);

        var setter = PropertyAccessHelper<TWrappedType>.GetPropertyInfo(wrappedProperty);

        return Set(
            v => { setter.SetValue(wrappedItem, v); },
            oldValue,
            value,
            propertyName);
    }
}

/// <summary>
/// Each instance is bound to the single object captured by the primary constructor.
/// </summary>
internal abstract class WrappedDataSourceBase<T>(T wrappedItem) : WrappedDataSourceBase
{
    protected TProp GetWrapped<TProp>(
        Expression<Func<T, TProp>> wrappedProperty,
        [CallerMemberName] string? propertyName = null)
    {
        return GetWrapped(wrappedItem, wrappedProperty, propertyName);
    }

    protected bool SetWrapped<TProp>(
        Expression<Func<T, TProp>> wrappedProperty,
        TProp value,
        [CallerMemberName] string? propertyName = null)
    {
        return SetWrapped(wrappedItem, wrappedProperty, value, propertyName);
    }
}
