namespace CYLATRO.Wawi.Marktplatz.UI.ViewModels
{
    /// <summary>
    /// One choice of a filter combo box: its text and the value it selects.
    /// </summary>
    public class ComboBoxItemViewModel<T>
    {
        public ComboBoxItemViewModel(string displayName, T value)
        {
            DisplayName = displayName;
            Value = value;
        }

        public string DisplayName { get; }

        public T Value { get; }

        public override string ToString() => DisplayName;
    }
}
