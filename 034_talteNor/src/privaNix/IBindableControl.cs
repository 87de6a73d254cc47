using System;

namespace privaNix
{
    /// <summary>
    /// A control that edits one value and reports its changes, so a binder can bind it like a built-in input control.
    /// </summary>
    public interface IBindableControl
    {
        /// <summary>
        /// Raised when the user changed the value.
        /// </summary>
        event EventHandler<EventArgs> ValueChanged;
    }

    /// <summary>
    /// A control that edits one value of type <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">is the type of the edited value.</typeparam>
    public interface IBindableControl<T> : IBindableControl
    {
        /// <summary>
        /// The edited value.
        /// </summary>
        T Value { get; set; }
    }
}
