/*
 * Event data for one run, carrying the element the action ran with.
 */
using System;

namespace talteNor.Actions
{
    public class ActionRunEventArgs<T> : EventArgs
    {
        public readonly T Element;

        public ActionRunEventArgs(T element)
        {
            Element = element;
        }
    }
}
