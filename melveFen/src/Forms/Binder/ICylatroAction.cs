using System;

namespace talteNor.Actions
{
    /// <summary>
    /// <typeparamref name="T"/> ist der Typ des Parameters in <see cref="EventArgs"/>
    /// </summary>
    public interface ICylatroAction<T>
    {
        /// <summary>
        /// Raised when the action is triggered, carrying a value of type T.
        /// </summary>
        event EventHandler<cylatroActionRunEventArgs<T>> Run;
    }
}
