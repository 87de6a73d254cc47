namespace privaNix
{
    /// <summary>
    /// A view (form or control) that shows one data object, handed to it through <see cref="DataSource"/>.
    /// </summary>
    /// <typeparam name="TData">is the type of the shown data object.</typeparam>
    public interface IViewFor<TData>
    {
        /// <summary>
        /// The shown data object.
        /// </summary>
        TData DataSource { get; set; }
    }
}
