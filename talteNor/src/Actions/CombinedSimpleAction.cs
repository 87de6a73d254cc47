using System;

namespace talteNor.Actions
{
    /// <summary>
    /// One action over the simple actions of several controls: it runs whenever one of them runs (see
    /// <see cref="CombinedElementAction{T}"/>).
    /// </summary>
    public class CombinedSimpleAction : ISimpleAction
    {
        public event EventHandler<EventArgs> Run;

        public CombinedSimpleAction(params ISimpleAction[] actions)
        {
            foreach (ISimpleAction action in actions)
                action.Run += (sender, args) => Run?.Invoke(this, args);
        }
    }
}
