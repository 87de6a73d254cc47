using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace CYLATRO.Domain.Base
{
    /// <summary>
    /// Base of view models whose properties keep their value in a field: <see cref="Set{T}"/> writes the field and
    /// raises <see cref="PropertyChanged"/> when the value changed.
    /// </summary>
    public abstract class NotificationObject : INotifyPropertyChanged, INotifyPropertyChanging
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised by <see cref="Set{T}(ref T, T, string)"/> before a property takes another value.</summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>The value of a property's field.</summary>
        protected T Get<T>(T field, [CallerMemberName] string propertyName = null)
        {
            return field;
        }

        /// <summary>The value that <paramref name="getter"/> reads (a field, or a property of an object that holds it).</summary>
        protected T Get<T>(Func<T> getter, [CallerMemberName] string propertyName = null)
        {
            return getter();
        }

        /// <summary>The value of a property's field, the property named by <paramref name="property"/> (the form the older view models use).</summary>
        protected T Get<T>(T field, Expression<Func<T>> property)
        {
            return field;
        }

        /// <summary>As <see cref="Set{T}(ref T, T, string)"/>, the property named by <paramref name="property"/>.</summary>
        protected bool Set<T>(ref T field, T value, Expression<Func<T>> property)
        {
            return Set(ref field, value, ((MemberExpression)property.Body).Member.Name);
        }

        /// <summary>Writes <paramref name="value"/> into <paramref name="field"/>; false when it held that value already.</summary>
        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Writes <paramref name="value"/> through <paramref name="setter"/> (a property of another object that holds the
        /// value) when it differs from <paramref name="current"/>; false when it held that value already.
        /// </summary>
        protected bool Set<T>(Action<T> setter, T current, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(current, value))
            {
                return false;
            }

            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
            setter(value);
            OnPropertyChanged(propertyName);
            return true;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
