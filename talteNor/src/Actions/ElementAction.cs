using System;
using System.Collections.Specialized;

namespace talteNor.Actions
{
    /// <summary>
    /// Command bound to controls and tool strip items that runs its handlers with its element. With an enabler
    /// predicate, Enabled follows the predicate on the current element: when the element is set and whenever an
    /// element that is a collection reports a change.
    /// </summary>
    public class ElementAction<T> : BaseAction, IElementAction<T>
    {
        private readonly Func<T, bool> _enabler;
        private T _element;

        public event EventHandler<ActionRunEventArgs<T>> Run;

        public ElementAction()
        {
        }

        public ElementAction(Func<T, bool> enabler)
            : this(enabler, true)
        {
        }

        /// <summary>
        /// A derived action whose element is not ready yet judges it itself once it is.
        /// </summary>
        protected ElementAction(Func<T, bool> enabler, bool updateEnabled)
        {
            _enabler = enabler;
            if (updateEnabled) UpdateEnabled();
        }

        /// <summary>
        /// The element the action runs with, unless <see cref="ElementFactory"/> is set.
        /// </summary>
        public T Element
        {
            get { return _element; }
            set
            {
                if (_element is INotifyCollectionChanged oldCollection)
                    oldCollection.CollectionChanged -= Element_CollectionChanged;
                _element = value;
                if (_element is INotifyCollectionChanged newCollection)
                    newCollection.CollectionChanged += Element_CollectionChanged;
                UpdateEnabled();
            }
        }

        /// <summary>
        /// Gives the element each time the action runs, in place of <see cref="Element"/>.
        /// </summary>
        public Func<T> ElementFactory { get; set; }

        /// <summary>
        /// Runs with the given element instead of the current one, while the action is enabled.
        /// </summary>
        public void Fire(T element)
        {
            if (Enabled) OnRun(element);
        }

        /// <summary>
        /// The element the handlers get when the action runs.
        /// </summary>
        protected virtual T CurrentElement
        {
            get { return ElementFactory != null ? ElementFactory() : _element; }
        }

        protected void UpdateEnabled()
        {
            if (_enabler != null)
                Enabled = _enabler(CurrentElement);
        }

        protected override void OnRun()
        {
            OnRun(CurrentElement);
        }

        protected virtual void OnRun(T element)
        {
            var run = Run;
            if (run != null) run(this, new ActionRunEventArgs<T>(element));
        }

        private void Element_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateEnabled();
        }
    }
}
