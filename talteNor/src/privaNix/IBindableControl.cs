using System;

namespace privaNix
{
    /// <summary>
    /// A control that a binder binds through its <see cref="IBindableControl{T}.Value"/>.
    /// </summary>
    public interface IBindableControl
    {
        /// <summary>Raised when the user changed the value.</summary>
        event EventHandler<EventArgs> ValueChanged;
    }
}
