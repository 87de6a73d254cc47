using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CYLATRO.Shared.ChangeTracking
{
    /// <summary>
    /// An object whose properties write through <see cref="SetField{T}" />: a new value raises
    /// <see cref="PropertyChanged" />, an equal one nothing.
    /// </summary>
    public abstract class ChangeTrackableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}
