using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace CYLATRO.Shared.Patterns.Observable
{
    /// <summary>
    /// Base of objects that tell bound views when one of their properties changed.
    /// </summary>
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property (without a name, for the calling one).
        /// </summary>
        protected void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises PropertyChanged for the property the expression reads (<c>() => Name</c>).
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            RaisePropertyChanged(((MemberExpression)propertyExpression.Body).Member.Name);
        }

        /// <summary>
        /// Hands <paramref name="value"/> to <paramref name="setter"/> and raises PropertyChanged for the calling
        /// property; false when <paramref name="current"/> held that value already.
        /// </summary>
        protected bool Set<T>(Action<T> setter, T current, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(current, value))
            {
                return false;
            }

            setter(value);
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Writes <paramref name="value"/> into <paramref name="field"/> and raises PropertyChanged for the calling
        /// property; false when the field held that value already.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Raises PropertyChanged for each named property; without names, once for all properties.
        /// </summary>
        protected void RaisePropertiesChanged(params string[] propertyNames)
        {
            if (propertyNames == null || propertyNames.Length == 0)
            {
                RaisePropertyChanged(string.Empty);
                return;
            }

            foreach (string propertyName in propertyNames)
                RaisePropertyChanged(propertyName);
        }
    }
}
