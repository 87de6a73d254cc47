/*
 * Fills a WinForms drop-down menu with placeholder choices taken from the renderer's type tree and
 * its predefined filters, and reports the chosen placeholder through the Click event. Assigning
 * Renderer or MenuItem rebuilds only the top level. Each submenu is filled lazily the first time
 * it opens. Every item carries a MenuItemTag holding a tree node in left and the filter chain
 * chosen so far in right, and picking a filter appends it to a copy of that chain. Clicking a
 * selectable item turns its tag into a "{{path::code...}}" string and hands it to the listeners.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using melveFen.Classes.Reflection;
using melveFen.Classes.Templates.Filter;
using melveFen.Classes.Templates.Renderer;

namespace melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport.Vorlageneditor.ObjectPropertiesMenu
{
    internal sealed class ObjectPropertiesMenuBuilder
    {
        private IRenderer m_renderer;
        private ToolStripMenuItem m_menuItem;

        #region Properties
        /// <summary>
        ///     Receives the renderer
        /// </summary>
        public IRenderer Renderer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_renderer; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_renderer = value;
                // The setter always rebuilds, so assigning the same renderer again still throws
                // away every lazily built submenu.
                RebuildMenu();
            }
        }

        /// <summary>
        ///     Gets fired when a click to a MenuItem is initiated
        /// </summary>
        public event EventHandler<ObjectPropertiesMenuClickEventArgs> Click;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnClick(string value, ToolStripMenuItem menuItem)
        {
            // The handler is copied to a local so that one removed between the null check and the
            // call cannot cause a null invocation.
            var click = Click;
            if(click != null) click(this, new ObjectPropertiesMenuClickEventArgs(value, menuItem));
        }

        /// <summary>
        ///     Receives the MenuItem
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private get { return m_menuItem; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_menuItem = value;
                RebuildMenu();
            }
        }
        #endregion

        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildMenu()
        {
            // Nothing is built until a target item is assigned. Renderer and MenuItem may be set
            // in either order, because each setter calls this again.
            if(MenuItem == null)
                return;

            // The items are cleared before the renderer check, so setting Renderer to null leaves
            // the menu empty.
            MenuItem.DropDownItems.Clear();
            if(Renderer == null)
                return;

            // Only browsable root children become top-level entries. Their own children are added
            // later by Menu_DropDownOpening.
            foreach(var item in Renderer.Variables.TypeTree.Children.Where(c => c.IsBrowsable))
                MenuItem.DropDownItems.Add(CreateTypeMenuItem(item));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ToolStripMenuItem CreateTypeMenuItem(TypeTreeItem left)
        {
            var wrapped = new ToolStripMenuItem(left.DisplayName)
            {
                Tag = new MenuItemTag { left = left, right = null }
            };

            // Types whose name contains "Business" are also directly clickable and insert the
            // node's own path. Every type item gets the lazy submenu handler.
            if(left.Type.ToString().Contains("Business"))
            {
                wrapped.DropDownOpening += Menu_DropDownOpening;
                wrapped.Click += AfterClick;
            }
            else wrapped.DropDownOpening += Menu_DropDownOpening;
            return wrapped;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ToolStripMenuItem CreatePropertyMenuItem(MenuItemTag left)
        {
            // The item reuses its parent's tag unchanged, so clicking it inserts the parent's path
            // together with its existing filter chain.
            var i = new ToolStripMenuItem("Property") {Tag = left};
            var wrapped = i;
            wrapped.Click += AfterClick;
            return wrapped;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ToolStripMenuItem CreateFilterMenuItem(FilterInfo right, MenuItemTag left)
        {
            // The chain is extended in a new array, so the parent and sibling items keep their own
            // chains. For example, a chain [a] plus filter b gives [a, b] here, while the parent
            // still holds [a].
            var l = new MenuItemTag
            {
                left = left.left,
                right = left.right == null ? new[] { right } : left.right.Concat(new[] { right }).ToArray()
            };
            var i = new ToolStripMenuItem(right.Name) { Tag = l };
            var wrapped = i;
            wrapped.Click += AfterClick;
            return wrapped;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AfterClick(object sender, EventArgs e)
        {
            var sender2 = (ToolStripMenuItem) sender;
            var item = (MenuItemTag) sender2.Tag;
            FilterInfo[] filters = item.right ?? new FilterInfo[0];
            // Builds "{{path::code1::code2}}"; with path "Order.Sender" and one filter of code
            // "upper" this gives "{{Order.Sender::upper}}".
            OnClick(
                "{{" + string.Join("::", new[] { item.left.DisplayPath }.Concat(filters.Select(c => c.Code))) +
                "}}", sender2);
        }
        #endregion

        #region Event Hanlding
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Menu_DropDownOpening(object sender, EventArgs e)
        {
            var tmd = (ToolStripMenuItem) sender;
            // A submenu is built only once, and later openings reuse the existing items.
            if(tmd.DropDownItems.Count > 0)
                return;

            var itm = (MenuItemTag) tmd.Tag;
            var separated = false;
            // The "Property" entry on top lets the user insert the current node or chain itself
            // instead of going deeper.
            if(itm.left.Type.ToString().Contains("Business") || itm.right != null)
            {
                tmd.DropDownItems.Add(CreatePropertyMenuItem(itm));
                separated = true;
            }

            var type = itm.left.Type;
            // Child type entries are offered only while no filter is chained. After that, the next
            // filters follow the last filter's ReturnType instead of the node's type.
            if(itm.right == null || itm.right.Length == 0)
            {
                foreach(var item in itm.left.Children.Where(c => c.IsBrowsable))
                {
                    if(separated)
                    {
                        tmd.DropDownItems.Add(new ToolStripSeparator());
                        separated = false;
                    }
                    tmd.DropDownItems.Add(CreateTypeMenuItem(item));
                }
                // Any children, even non-browsable ones, cause a separator to be placed before the
                // filter list.
                separated = separated || itm.left.Children.Length > 0;
            }
            else
            {
                var right = itm.right[itm.right.Length - 1];
                type = right.ReturnType;
            }
            
            // Filters are looked up through Renderer, so Renderer must be non-null whenever a
            // submenu opens.
            foreach(var item in Renderer.Filters.GetPredefined(type))
            {
                if(separated)
                {
                    tmd.DropDownItems.Add(new ToolStripSeparator());
                    separated = false;
                }
                tmd.DropDownItems.Add(CreateFilterMenuItem(item, itm));
            }
        }
        #endregion

        /// <summary>
        /// left is the tree node whose DisplayPath starts the placeholder. right is the ordered
        /// filter chain, and it is null when no filter has been applied.
        /// </summary>
        private class MenuItemTag
        {
            public TypeTreeItem left;
            public FilterInfo[] right;
        }
    }
}
