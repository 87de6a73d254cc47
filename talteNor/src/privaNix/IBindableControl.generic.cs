namespace privaNix
{
    /// <summary>
    /// A control whose value of the type <typeparamref name="T"/> a binder binds.
    /// </summary>
    public interface IBindableControl<T> : IBindableControl
    {
        T Value { get; set; }
    }
}
