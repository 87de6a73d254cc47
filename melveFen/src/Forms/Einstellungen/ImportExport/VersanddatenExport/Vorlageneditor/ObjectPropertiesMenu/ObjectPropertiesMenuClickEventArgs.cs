/*
 * Carries the result of a menu pick to the Click listeners: Value holds the generated placeholder
 * text, and MenuItem holds the item that was clicked. Value can only be set through the
 * constructor, while MenuItem stays publicly writable after construction.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport.Vorlageneditor.ObjectPropertiesMenu
{
    public class ObjectPropertiesMenuClickEventArgs : EventArgs
    {
        private string m_value;
        private ToolStripMenuItem m_menuItem;

        #region Properties
        /// <summary>
        ///     Receives the value of the clicked item
        /// </summary>
        public string Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { m_value = value; }
        }

        /// <summary>
        ///     Receives the menu item clicked
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_menuItem; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_menuItem = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Both arguments are stored exactly as given, with no null checks, so a listener may
        /// receive null in either property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectPropertiesMenuClickEventArgs(string cValue, ToolStripMenuItem tsmiMenuItem)
        {
            Value = cValue;
            MenuItem = tsmiMenuItem;
        }
        #endregion
    }
}
