/*
 * Links a runnable action to Windows Forms controls and tool strip items. Binding records each
 * element in a set, hooks its Click to Fire and copies the action's current Enabled state onto it,
 * and setting Enabled later pushes the new value to every bound element. A click on a bound
 * element, Fire and Execute all take the same path: the subclass's OnRun runs only while the
 * action is enabled. Unbinding drops the element and its Click handler but leaves the element's
 * Enabled value as last set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace talteNor.Actions
{
    public abstract class BaseAction : System.Windows.Input.ICommand
    {
        #region Member Variables

        /// <summary>
        /// Set semantics make a repeated Bind of the same control a no-op, so its Click is never
        /// hooked twice.
        /// </summary>
        private readonly HashSet<Control> m_Controls;
        private readonly HashSet<ToolStripItem> m_ToolStripItems;
        private bool m_Enabled;

        #endregion

        #region .Ctor
        protected BaseAction()
        {
            m_Controls = new HashSet<Control>();
            m_ToolStripItems = new HashSet<ToolStripItem>();
            // Goes through the property while both sets are still empty, so only the field
            // changes; every action starts enabled.
            Enabled = true;
        }
        #endregion


        #region Enabled
        public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                // No check for an unchanged value, so each set reassigns Enabled on all bound
                // elements.
                foreach (var control in m_Controls)
                    control.Enabled = value;
                foreach (var toolStripItem in m_ToolStripItems)
                    toolStripItem.Enabled = value;
                m_Enabled = value;
            }
        }

        #endregion

        #region Bind and Unbind

        /// <summary>
        /// Dispatches on runtime type; a null or an element that is neither Control nor
        /// ToolStripItem throws NotImplementedException, and elements earlier in the array stay
        /// bound.
        /// </summary>
        public void Bind(params object[] oObjects)
        {
            foreach (var o in oObjects)
            {
                Control c = o as Control;
                if (c != null) Bind(c);
                else
                {
                    ToolStripItem tsm = o as ToolStripItem;
                    if (tsm != null) Bind(tsm);
                    else throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Same dispatch as Bind, with the same exception for nulls and unsupported types.
        /// </summary>
        public void UnBind(params object[] oObjects)
        {
            foreach (var o in oObjects)
            {
                Control c = o as Control;
                if (c != null) UnBind(c);
                else
                {
                    ToolStripItem tsm = o as ToolStripItem;
                    if (tsm != null) UnBind(tsm);
                    else throw new NotImplementedException();
                }
            }
        }

        public void Bind(params Control[] oControls)
        {
            foreach (var control in oControls)
                if (m_Controls.Add(control))
                {
                    control.Click -= control_Click;
                    control.Click += control_Click;
                    // A newly bound control takes on the action's state, e.g. binding a button
                    // while Enabled is false disables the button.
                    control.Enabled = Enabled;
                }
        }

        public void UnBind(params Control[] oControls)
        {
            // Unbinding a control that was never bound does nothing, and the control keeps its
            // current Enabled value.
            foreach (var control in oControls)
                if (m_Controls.Remove(control))
                    control.Click -= control_Click;
        }

        public void Bind(params ToolStripItem[] oToolStripItems)
        {
            foreach (var oToolStripItem in oToolStripItems)
                if (m_ToolStripItems.Add(oToolStripItem))
                {
                    oToolStripItem.Click -= control_Click;
                    oToolStripItem.Click += control_Click;
                    oToolStripItem.Enabled = Enabled;
                }
        }

        public void UnBind(params ToolStripItem[] oToolStripItems)
        {
            foreach (var oToolStripItem in oToolStripItems)
                if (m_ToolStripItems.Remove(oToolStripItem))
                    oToolStripItem.Click -= control_Click;
        }

        #endregion

        #region Fire/Run Implementation

        public void Fire()
        {
            // A disabled action ignores Fire whether it comes from a click or from code.
            if (Enabled) OnRun();
        }

        /// <summary>
        /// The command form of <see cref="Fire"/> that screens call (the scale's port and rate changes, the log
        /// book's refresh); <paramref name="parameter"/> is not used.
        /// </summary>
        public void Execute(object parameter)
        {
            Fire();
        }

        /// <summary>
        /// The command form of <see cref="Enabled"/>, for the list views that hold their edit and remove commands as commands.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return Enabled;
        }

        /// <summary>Not raised: a list view asks <see cref="CanExecute"/> when it runs the command.</summary>
        public event EventHandler CanExecuteChanged
        {
            // Empty accessors, so subscriptions are silently discarded.
            add { }
            remove { }
        }

        protected abstract void OnRun();

        #endregion

        #region Event Handlers

        /// <summary>
        /// One handler serves both controls and tool strip items, since both raise Click with
        /// EventArgs.
        /// </summary>
        private void control_Click(object c, EventArgs e) { Fire(); }

        #endregion
    }
}
