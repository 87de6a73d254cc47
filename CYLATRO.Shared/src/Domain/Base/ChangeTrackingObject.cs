using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CYLATRO.Domain.Base
{
    /// <summary>
    /// Keeps, per property, the value first read or replaced and the current one: <see cref="IsDirty"/> is true while
    /// any property differs from its first value. Every change raises <see cref="PropertyChanged"/>.
    /// </summary>
    public abstract class ChangeTrackingObject : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> _originalValues = new Dictionary<string, object>();
        private readonly Dictionary<string, object> _currentValues = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads a value through <paramref name="getter"/>; the first value read is the one later changes compare against.
        /// </summary>
        protected T Get<T>(Func<T> getter, [CallerMemberName] string propertyName = null)
        {
            T value = getter();
            if (propertyName != null && !_originalValues.ContainsKey(propertyName))
            {
                _originalValues[propertyName] = value;
                _currentValues[propertyName] = value;
            }

            return value;
        }

        /// <summary>
        /// Writes <paramref name="newValue"/> through <paramref name="setter"/> when it differs from <paramref name="oldValue"/>
        /// and raises <see cref="PropertyChanged"/>; false when nothing changed.
        /// </summary>
        protected bool Set<T>(Action<T> setter, T oldValue, T newValue, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(oldValue, newValue))
            {
                return false;
            }

            if (propertyName != null)
            {
                if (!_originalValues.ContainsKey(propertyName))
                {
                    _originalValues[propertyName] = oldValue;
                }

                _currentValues[propertyName] = newValue;
            }

            setter(newValue);
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// True while a property's current value differs from the value it had first.
        /// </summary>
        protected bool IsDirty()
        {
            return _currentValues.Any(entry => !Equals(_originalValues[entry.Key], entry.Value));
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
