using System;

namespace talteNor.Actions
{
    /// <summary>
    /// One action over the actions of several controls: it runs, with the element, whenever one of them runs, so that a
    /// window's controller handles a command of its lists in one place (the marketplace window wraps each list's actions so).
    /// </summary>
    public class CombinedElementAction<T> : IElementAction<T>
    {
        public event EventHandler<ActionRunEventArgs<T>> Run;

        public CombinedElementAction(params IElementAction<T>[] actions)
        {
            foreach (IElementAction<T> action in actions)
                action.Run += (sender, args) => Run?.Invoke(this, args);
        }
    }
}
