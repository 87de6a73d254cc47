using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace prireTec.BusinessLayer
{
    /// <summary>
    /// The base of the lists' filters: a change of a criterion reports the property and starts a search, which the list's
    /// data source answers by loading again; while the filter is suspended, no search starts.
    /// </summary>
    public abstract class FilterBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The criteria changed: the list is to be loaded again.</summary>
        public event EventHandler Search;

        /// <summary>While true, changes of the criteria start no search.</summary>
        public bool Suspended { get; set; }

        /// <summary>Sets the criterion; a changed value is reported and starts a search.</summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            OnSearch();
        }

        /// <summary>Starts a search unless the filter is suspended.</summary>
        protected void OnSearch()
        {
            if (!Suspended)
            {
                Search?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
