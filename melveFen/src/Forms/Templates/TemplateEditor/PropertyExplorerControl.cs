using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DotLiquid;
using melveFen.ContextMenu;
using melveFen.Forms.Templates.TemplateEditor.Items;
using melveFen.Forms.Templates.Resources;
using prireTec.Templates.ContextMenu;
using prireTec.Templates.Renderer;
using privaNix;

namespace melveFen.Forms.Templates.TemplateEditor
{
    /// <summary>
    /// The fields a template can read: the variables of the render data as a tree, opened down the properties of their
    /// types. A double click hands on the field's DotLiquid expression (<c>{{ Kunde.cMail }}</c>); the context menu of a
    /// field offers the code blocks and filters of the first commit's <see cref="DotLiquidContextBasicItem"/> for its type,
    /// and hands on the snippet chosen (an <see cref="CYLATRO.Framework.Core.Tools.Attributes.ICanReturnDotLiquidPath"/>).
    /// </summary>
    [ToolboxItem(false)]
    public class PropertyExplorerControl : cylatroUserControl
    {
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill, Name = "tvVariablen" };
        private readonly ContextMenuStrip _menu = new ContextMenuStrip { Name = "cmsVariable" };
        private IRenderData _renderData;

        public PropertyExplorerControl()
        {
            // The template editor's menu entries find this control through the tree (DotLiquidContextAddCustomTextItem).
            _tree.Tag = this;
            Controls.Add(_tree);
            _tree.BeforeExpand += (sender, e) => AddChildren(e.Node);
            _tree.NodeMouseDoubleClick += (sender, e) =>
                                          {
                                              if (e.Node.Tag is Type)
                                              {
                                                  PropertyDoubleClicked?.Invoke("{{ " + GetPath(e.Node) + " }}");
                                              }
                                          };
            _tree.NodeMouseClick += (sender, e) =>
                                    {
                                        if (e.Button == MouseButtons.Right)
                                        {
                                            _tree.SelectedNode = e.Node;
                                        }
                                    };
            _tree.ContextMenuStrip = _menu;
            _menu.Opening += (sender, e) => e.Cancel = !FillMenu(_tree.SelectedNode);
        }

        /// <summary>Raised with the expression of the field the user double-clicked.</summary>
        public event Action<object> PropertyDoubleClicked;

        /// <summary>Kept for the designer; the tree shows no info dialog.</summary>
        public bool CollapsedInfoDialog { get; set; }

        /// <summary>Shows the variables of <paramref name="renderData"/> (none for null).</summary>
        public void SetRenderData(IRenderData renderData)
        {
            _renderData = renderData;
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            TreeNode root = _tree.Nodes.Add(TemplatesResources.PropertyExplorerControl_Variablen);
            foreach (KeyValuePair<string, object> variable in renderData?.Variables ?? Enumerable.Empty<KeyValuePair<string, object>>())
            {
                AddNode(root.Nodes, variable.Key, variable.Value?.GetType() ?? typeof(object));
            }

            root.Expand();
            _tree.EndUpdate();
        }

        /// <summary>
        /// Fills the context menu for the field of <paramref name="node"/>: its code blocks and its filters; false when the
        /// node is no field or nothing is offered.
        /// </summary>
        private bool FillMenu(TreeNode node)
        {
            _menu.Items.Clear();
            if (!(node?.Tag is Type type) || _renderData == null)
            {
                return false;
            }

            string path = GetPath(node);
            var item = new DotLiquidContextBasicItem();
            AddSubMenu(TemplatesResources.PropertyExplorerControl_ContextMenu_CodeSnippets, path,
                item.GetToolStripCodeSnippets(type, _renderData).Select(snippet => { snippet.Key.Method = snippet.Value; return snippet.Key; }));
            AddSubMenu(TemplatesResources.PropertyExplorerControl_ContextMenu_Filter, path, item.GetToolStripFilters(type, _renderData));
            return _menu.Items.Count > 0;
        }

        /// <summary>
        /// Gives <paramref name="node"/> its own context menu: the entries of the menus that the attributes of
        /// <paramref name="drop"/>'s type name (<c>DotLiquidContextCustomTextEditAttribute</c> gives those of
        /// <see cref="DotLiquidContextCustomTextEditItem"/>), each carrying the node in its Tag.
        /// </summary>
        internal void AddContextMenu(TreeNode node, Drop drop)
        {
            var menu = new ContextMenuStrip();
            foreach (DotLiquidContextMenuAttribute attribute in drop.GetType().GetCustomAttributes(typeof(DotLiquidContextMenuAttribute), true))
            {
                Type itemType = GetType().Assembly.GetType(typeof(DotLiquidContextBasicItem).Namespace + "." + attribute.GetType().Name.Replace("Attribute", "Item"));
                if (itemType == null)
                {
                    continue;
                }

                var item = (DotLiquidContextMenuItem)Activator.CreateInstance(itemType);
                foreach (KeyValuePair<DotLiquidToolStripItem, Func<object>> entry in item.GetToolStripItems(drop.GetType(), _renderData))
                {
                    entry.Key.Tag = node;
                    entry.Key.Click += (sender, e) => entry.Value();
                    menu.Items.Add(entry.Key);
                }
            }

            node.ContextMenuStrip = menu;
        }

        private void AddSubMenu(string text, string path, IEnumerable<DotLiquidToolStripItem> entries)
        {
            var subMenu = new ToolStripMenuItem(text);
            foreach (DotLiquidToolStripItem entry in entries)
            {
                entry.Click += (sender, e) =>
                               {
                                   object snippet = entry.Method?.Invoke();
                                   if (snippet is CYLATRO.Framework.Core.Tools.Attributes.ICanReturnDotLiquidPath dotLiquidPath)
                                   {
                                       dotLiquidPath.FullPath = path;
                                   }

                                   if (snippet != null)
                                   {
                                       PropertyDoubleClicked?.Invoke(snippet);
                                   }
                               };
                subMenu.DropDownItems.Add(entry);
            }

            if (subMenu.DropDownItems.Count > 0)
            {
                _menu.Items.Add(subMenu);
            }
        }

        private static void AddNode(TreeNodeCollection nodes, string name, Type type)
        {
            TreeNode node = nodes.Add(name);
            node.Tag = type;
            if (!IsSimple(type))
            {
                // A placeholder makes the node expandable; its properties are read when it opens.
                node.Nodes.Add(string.Empty);
            }
        }

        private static void AddChildren(TreeNode node)
        {
            if (!(node.Tag is Type type) || node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
            {
                return;
            }

            node.Nodes.Clear();
            foreach (PropertyInfo property in type.GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).OrderBy(p => p.Name))
            {
                AddNode(node.Nodes, property.Name, property.PropertyType);
            }
        }

        /// <summary>The dotted path of a field below the root node of the variables.</summary>
        private static string GetPath(TreeNode node)
        {
            List<string> names = new List<string>();
            for (TreeNode current = node; current?.Tag is Type; current = current.Parent)
            {
                names.Insert(0, current.Text);
            }

            return string.Join(".", names);
        }

        private static bool IsSimple(Type type) =>
            type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(object)
            || typeof(IEnumerable).IsAssignableFrom(type) || Nullable.GetUnderlyingType(type) != null;
    }
}
