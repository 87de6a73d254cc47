using System;

namespace talteNor.Actions
{
    /// <summary>
    /// Aktion, die beim Ausführen ein Element vom Typ <typeparamref name="T"/> übergibt.
    /// </summary>
    public interface IElementAction<T>
    {
        /// <summary>
        /// Raised when the action runs, carrying its element.
        /// </summary>
        event EventHandler<ActionRunEventArgs<T>> Run;
    }
}
