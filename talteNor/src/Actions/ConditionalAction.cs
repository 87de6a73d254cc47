using System;

namespace talteNor.Actions
{
    /// <summary>
    /// Element action that is enabled while its condition holds for the current element: judged at once (the
    /// element still unset), when the element is set and whenever an element that is a collection reports a change.
    /// </summary>
    public class ConditionalAction<T> : ElementAction<T>
    {
        public ConditionalAction(Predicate<T> condition)
            : base(element => condition(element))
        {
        }
    }
}
