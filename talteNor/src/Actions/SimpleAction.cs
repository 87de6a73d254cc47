/*
 * Two concrete actions raise a Run event when fired: the plain one with empty arguments, the
 * generic one with an element wrapped in SimpleActionRunEventArgs. A click on a bound element or
 * the base Fire reaches the generic OnRun(), which passes default(T) as the element.
 */
using System;

namespace talteNor.Actions
{
    public class SimpleAction : BaseAction, ISimpleAction
    {
        public event EventHandler<EventArgs> Run;

        protected override void OnRun()
        {
            var run = Run;
            if (run != null) Run(this, EventArgs.Empty);
        }
    }

    public class SimpleAction<T> : BaseAction, ISimpleAction<T>
    {
        public event EventHandler<SimpleActionRunEventArgs<T>> Run;

        public void Fire(T element)
        {
            // Honors Enabled exactly as the base Fire does, but carries a caller-supplied element.
            if (Enabled) OnRun(element);
        }

        protected override void OnRun()
        {
            // Clicks and parameterless Fire supply default(T), e.g. null for a reference type or 0
            // for int.
            OnRun(default(T));
        }

        protected virtual void OnRun(T element)
        {
            var run = Run;
            if (run != null) Run(this, new SimpleActionRunEventArgs<T>(element));
        }
    }

    public class SimpleActionRunEventArgs<T> : EventArgs
    {
        public readonly T Element;

        public SimpleActionRunEventArgs(T element)
        {
            Element = element;
        }
    }
}
