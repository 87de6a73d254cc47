using System;

namespace talteNor.Actions
{
    /// <summary>
    /// Einfache Aktion
    /// </summary>
    public interface ISimpleAction
    {
        /// <summary>
        /// Raised when the action is triggered; carries no extra data beyond EventArgs.
        /// </summary>
        event EventHandler<EventArgs> Run;
    }

    /// <summary>
    /// <typeparamref name="T"/> ist der Typ des Parameters in <see cref="EventArgs"/>
    /// </summary>
    public interface ISimpleAction<T>
    {
        /// <summary>
        /// Generic variant whose event arguments carry a value of type T.
        /// </summary>
        event EventHandler<SimpleActionRunEventArgs<T>> Run;
    }
}
