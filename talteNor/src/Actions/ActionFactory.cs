/*
 * Builds ElementAction instances, mostly over lists of selected items: the caller's enabler is
 * wrapped in a count check, or a converter turns the given element into the one the handlers get.
 * Proxy chains a new action onto an existing one.
 */
using System;
using System.Collections.Generic;

namespace talteNor.Actions
{
    /// <summary>
    /// Builds element actions whose Enabled state follows the element they are given.
    /// </summary>
    public static class ActionFactory
    {
        /// <summary>
        /// Without an enabler, Enabled is never set from the element.
        /// </summary>
        public static ElementAction<T> Create<T>()
        {
            return new ElementAction<T>();
        }

        public static ElementAction<T> Create<T>(Func<T, bool> enabler)
        {
            return new ElementAction<T>(enabler);
        }

        /// <summary>
        /// The element passed in is ignored: each run calls elementFactory afresh, and the action
        /// gets no enabler.
        /// </summary>
        public static ElementAction<T, T> Create<T>(Func<T> elementFactory)
        {
            return new ElementAction<T, T>(element => elementFactory(), null);
        }

        public static ElementAction<TIn, TOut> Create<TIn, TOut>(Func<TIn, TOut> converter, Func<TOut, bool> enabler = null)
        {
            return new ElementAction<TIn, TOut>(converter, enabler);
        }

        public static ElementAction<IList<T>> Delete<T>()
        {
            return ForAtLeastOneArgument<T>();
        }

        public static ElementAction<IList<T>> ForAnyArguments<T>()
        {
            // No enabler: the action carries no selection condition.
            return new ElementAction<IList<T>>();
        }

        public static ElementAction<IList<T>> ForSingleArgument<T>(Func<IList<T>, bool> enabler = null)
        {
            // A null list disables the action. The caller's enabler sees only lists that already
            // pass the count check, so for one item it can read items[0] without its own range
            // check.
            return new ElementAction<IList<T>>(items => items != null && items.Count == 1 && (enabler == null || enabler(items)));
        }

        public static ElementAction<IList<T>> ForAtLeastOneArgument<T>(Func<IList<T>, bool> enabler = null)
        {
            return new ElementAction<IList<T>>(items => items != null && items.Count >= 1 && (enabler == null || enabler(items)));
        }

        public static ElementAction<IList<T>> ForAtLeastTwoArguments<T>(Func<IList<T>, bool> enabler = null)
        {
            return new ElementAction<IList<T>>(items => items != null && items.Count >= 2 && (enabler == null || enabler(items)));
        }

        /// <summary>
        /// For exactly one selected item, run with that item itself.
        /// </summary>
        public static ElementAction<IList<T>, T> ForSingleArgumentReduced<T>(Func<T, bool> enabler = null)
        {
            // For reference types, a null, empty or multi-item list converts to null, which the
            // enabler rejects; the caller's enabler sees only the single item.
            return new ElementAction<IList<T>, T>(items => items != null && items.Count == 1 ? items[0] : default(T),
                item => item != null && (enabler == null || enabler(item)));
        }

        /// <summary>
        /// An action that runs whenever <paramref name="action"/> runs, with the element converted.
        /// </summary>
        public static IElementAction<TOut> Proxy<TIn, TOut>(this IElementAction<TIn> action, Func<TIn, TOut> converter)
        {
            var proxy = new ElementAction<TOut>();
            // Runs only while the proxy is Enabled, converting on each run; the proxy has no
            // enabler, so no element changes that state.
            action.Run += (sender, e) => proxy.Fire(converter(e.Element));
            return proxy;
        }
    }
}
