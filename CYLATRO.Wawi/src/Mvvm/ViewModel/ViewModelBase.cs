using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using CYLATRO.Mvvm.Command;

namespace CYLATRO.Mvvm.ViewModel
{
    /// <summary>
    /// The base of the view models: properties write through <see cref="SetField{T}" />, which raises
    /// <see cref="PropertyChanging" /> and <see cref="PropertyChanged" /> only for a new value. Its methods marked with
    /// <see cref="ExposeAsCommandAttribute" /> are its commands (<see cref="ExposedCommandTypeDescriptionProvider" />).
    /// </summary>
    [TypeDescriptionProvider(typeof(ExposedCommandTypeDescriptionProvider))]
    public abstract class ViewModelBase : INotifyPropertyChanged, INotifyPropertyChanging, IViewModel, ICleanup
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Stores <paramref name="value" /> and notifies; false when it equals the stored value.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        public void Cleanup()
        {
            OnCleanup();
        }

        protected virtual void OnCleanup()
        {
        }
    }
}
