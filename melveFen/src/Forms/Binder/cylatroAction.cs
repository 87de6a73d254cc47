/*
 * Ties a set of WinForms controls and tool strip items to one command that acts on a typed
 * selection. Binding hooks each item's Click to Fire and copies the current Enabled state onto it,
 * and setting Enabled later pushes the new value to every bound item. Assigning SelectedItems
 * raises SelectedItemsChanged, and when the predicate constructor is used, that event recomputes
 * Enabled from the new selection. Fire raises Run only while the action is enabled, passing the
 * selection, or an empty array when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace talteNor.Actions
{
    public class cylatroAction<T> : ICylatroAction<T>
    {
        private readonly HashSet<Control> _boundControls;
        private readonly HashSet<ToolStripItem> _boundToolStripItem;
        private bool _enabled;
        private IList<T> _selectedItems;

        public event EventHandler SelectedItemsChanged;
        public event EventHandler<cylatroActionRunEventArgs<T>> Run;

        /// <summary>
        /// The same as <see cref="Run"/>, under the name that the older screens subscribe to.
        /// </summary>
        public event EventHandler<cylatroActionRunEventArgs<T>> RunCompat
        {
            add { Run += value; }
            remove { Run -= value; }
        }

        public cylatroAction()
        {
            _boundControls = new HashSet<Control>();
            _boundToolStripItem = new HashSet<ToolStripItem>();
            // This goes through the setter so the flag is stored; no items are bound yet, so
            // nothing else changes.
            Enabled = true;
        }

        public cylatroAction(Func<IList<T>, bool> fEnablerPredicate)
            : this()
        {
            // The predicate runs on every SelectedItems assignment, so until the first assignment
            // the action stays enabled. A null predicate leaves Enabled as it is.
            SelectedItemsChanged += (sender, args) =>
            {
                if (fEnablerPredicate != null)
                {
                    Enabled = fEnablerPredicate(SelectedItems);
                }
            };
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                foreach (var boundControl in _boundControls)
                {
                    boundControl.Enabled = value;
                }

                foreach (var boundControl in _boundToolStripItem)
                {
                    boundControl.Enabled = value;
                }

                _enabled = value;
            }
        }

        public IList<T> SelectedItems
        {
            get
            {
                return _selectedItems;
            }
            set
            {
                _selectedItems = value;
                OnSelectedItemsChanged();
            }
        }

        public void Bind(params object[] oObjects)
        {
            foreach (var oObject in oObjects)
            {
                var control = oObject as Control;
                if (control != null)
                {
                    Bind(control);
                    continue;
                }

                var toolStripItem = oObject as ToolStripItem;
                if (toolStripItem != null)
                {
                    Bind(toolStripItem);
                    continue;
                }

                // An argument that is neither a Control nor a ToolStripItem, including null,
                // throws. Earlier arguments in the same call stay bound.
                throw new NotImplementedException();
            }
        }

        public void Bind(params Control[] oControls)
        {
            foreach (var boundControl in oControls)
            {
                // HashSet.Add returns false for an item that is already bound, so binding it twice
                // neither adds a handler nor resets its Enabled state. The removal before adding
                // keeps at most one Click handler.
                if (_boundControls.Add(boundControl))
                {
                    boundControl.Click -= boundControl_Click;
                    boundControl.Click += boundControl_Click;
                    boundControl.Enabled = Enabled;
                }
            }
        }

        public void Bind(params ToolStripItem[] oToolStripItems)
        {
            foreach (var boundControl in oToolStripItems)
            {
                if (_boundToolStripItem.Add(boundControl))
                {
                    boundControl.Click -= boundControl_Click;
                    boundControl.Click += boundControl_Click;
                    boundControl.Enabled = Enabled;
                }
            }
        }

        public void Fire()
        {
            if (Enabled)
            {
                OnRun();
            }
        }

        public void Fire(T[] selectedItems)
        {
            // The assignment raises SelectedItemsChanged before Fire checks Enabled, so a
            // predicate can disable the action for this very selection. For example, a predicate
            // requiring one item blocks Fire(new[]{a, b}).
            SelectedItems = selectedItems;
            Fire();
        }

        public void Fire(T selectedItem)
        {
            SelectedItems = new []{selectedItem};
            Fire();
        }

        protected virtual void OnRun()
        {
            if (Run != null)
            {
                // A null selection is passed on as an empty array, so handlers never see a null
                // list.
                Run(this, new cylatroActionRunEventArgs<T>(SelectedItems ?? new T[] { }));
            }
        }

        void OnSelectedItemsChanged()
        {
            var handlers = SelectedItemsChanged;
            if (handlers != null) handlers(this, EventArgs.Empty);
        }

        /// <summary>
        /// Controls and tool strip items share this handler. The sender is ignored, and the current
        /// SelectedItems are used.
        /// </summary>
        void boundControl_Click(object sender, EventArgs e)
        {
            Fire();
        }
    }
}
