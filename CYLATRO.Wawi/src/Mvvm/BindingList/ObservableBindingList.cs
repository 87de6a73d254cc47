using System.Collections.ObjectModel;

namespace CYLATRO.Mvvm.BindingList
{
    /// <summary>
    /// A list that tells its view about each added and removed item.
    /// </summary>
    public class ObservableBindingList<T> : ObservableCollection<T>
    {
    }
}
