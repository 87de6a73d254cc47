using System;
using System.Collections.Specialized;

namespace talteNor.Actions
{
    /// <summary>
    /// Element action that is given a <typeparamref name="TIn"/> (e.g. the selected rows) and runs its handlers with
    /// the <typeparamref name="TOut"/> that the converter makes of it when it runs; the enabler judges the converted
    /// element.
    /// </summary>
    public class ElementAction<TIn, TOut> : ElementAction<TOut>
    {
        private readonly Func<TIn, TOut> _converter;
        private TIn _element;

        public ElementAction(Func<TIn, TOut> converter, Func<TOut, bool> enabler)
            : base(enabler, false)
        {
            _converter = converter;
            UpdateEnabled();
        }

        public new TIn Element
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
        /// Takes the given element and runs with what the converter makes of it, while the action is enabled for it.
        /// </summary>
        public void Fire(TIn element)
        {
            Element = element;
            Fire();
        }

        protected override TOut CurrentElement
        {
            get { return _converter(_element); }
        }

        private void Element_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateEnabled();
        }
    }
}
