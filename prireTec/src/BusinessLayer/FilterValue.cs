namespace prireTec.BusinessLayer
{
    /// <summary>
    /// A choice of a list filter's choice box: the value the filter takes and the name the box shows.
    /// </summary>
    public class FilterValue<T>
    {
        public FilterValue(T value, string name)
        {
            Value = value;
            Name = name;
        }

        public T Value { get; }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
