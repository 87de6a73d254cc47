using System.Collections;
using System.Collections.ObjectModel;
using CYLATRO.Wawi.Marktplatz.UI.Interfaces;

namespace CYLATRO.Wawi.Marktplatz.UI.ViewModels
{
    /// <summary>
    /// The choices of a filter combo box: first the "all" choice with the default value, then what the subclass
    /// adds to <see cref="ItemCollection"/>.
    /// </summary>
    public class ComboboxFilterViewModel<T> : IComboboxViewModel
    {
        public ComboboxFilterViewModel(T defaultValue, string allLabel)
        {
            ItemCollection = new ObservableCollection<ComboBoxItemViewModel<T>> { new ComboBoxItemViewModel<T>(allLabel, defaultValue) };
        }

        public ObservableCollection<ComboBoxItemViewModel<T>> ItemCollection { get; }

        public IEnumerable Items => ItemCollection;
    }
}
