// Stand-in for DevExpress.Xpf.Grid.TreeListView (DevExpress WPF grid): the tree view of a grid, shown as a plain WPF tree
// view. It builds its tree from a flat list (Nodes) by each node's key and parent key (KeyFieldName, ParentFieldName),
// shows only the nodes whose text holds SearchString (with their parents) and keeps SelectedItems at the selected node.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DevExpress.Xpf.Grid
{
    public class TreeListView : TreeView
    {
        public static readonly DependencyProperty NodesProperty = DependencyProperty.Register(
            nameof(Nodes), typeof(IEnumerable), typeof(TreeListView), new PropertyMetadata(null, OnNodesChanged));

        public static readonly DependencyProperty SearchStringProperty = DependencyProperty.Register(
            nameof(SearchString), typeof(string), typeof(TreeListView), new PropertyMetadata(null, (d, _) => ((TreeListView)d).Build()));

        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
            nameof(SelectedItems), typeof(IList), typeof(TreeListView));

        public TreeListView()
        {
            SelectedItemChanged += (_, e) =>
            {
                var selected = SelectedItems;
                if (selected != null)
                {
                    selected.Clear();
                    if (e.NewValue is TreeViewItem item && item.DataContext != null)
                    {
                        selected.Add(item.DataContext);
                    }
                }
            };
        }

        public IEnumerable Nodes
        {
            get { return (IEnumerable)GetValue(NodesProperty); }
            set { SetValue(NodesProperty, value); }
        }

        public string KeyFieldName { get; set; }

        public string ParentFieldName { get; set; }

        public string SearchString
        {
            get { return (string)GetValue(SearchStringProperty); }
            set { SetValue(SearchStringProperty, value); }
        }

        public IList SelectedItems
        {
            get { return (IList)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        private static void OnNodesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = (TreeListView)d;
            if (e.OldValue is INotifyCollectionChanged oldNodes)
            {
                oldNodes.CollectionChanged -= view.OnNodesCollectionChanged;
            }

            if (e.NewValue is INotifyCollectionChanged newNodes)
            {
                newNodes.CollectionChanged += view.OnNodesCollectionChanged;
            }

            view.Build();
        }

        private void OnNodesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Build();

        /// <summary>
        /// Every change of Nodes, of the nodes collection or of SearchString throws away all items
        /// and builds them anew; a change of KeyFieldName or ParentFieldName alone does not
        /// rebuild.
        /// </summary>
        private void Build()
        {
            var nodes = Nodes?.Cast<object>().ToList() ?? new List<object>();
            var keys = new HashSet<object>(nodes.Select(node => Field(node, KeyFieldName)).Where(key => key != null));
            var search = SearchString;
            Items.Clear();
            foreach (var root in nodes.Where(node => !keys.Contains(Field(node, ParentFieldName) ?? new object())))
            {
                var item = Item(root, nodes, search);
                if (item != null)
                {
                    Items.Add(item);
                }
            }
        }

        /// <summary>
        /// The item of a node with its children; null when neither it nor a child matches the search.
        /// </summary>
        private TreeViewItem Item(object node, IList<object> nodes, string search)
        {
            var key = Field(node, KeyFieldName);
            var children = nodes.Where(child => key != null && Equals(Field(child, ParentFieldName), key) && !ReferenceEquals(child, node))
                .Select(child => Item(child, nodes, search)).Where(child => child != null).ToList();
            // A node matches when the search text appears in its Name property (or its ToString
            // text where no ItemTemplate is set), ignoring case; the DevExpress search panel looks
            // through the row's column values instead.
            var matches = string.IsNullOrEmpty(search) || (ItemTemplate == null ? node.ToString() : Text(node)).IndexOf(search, StringComparison.CurrentCultureIgnoreCase) >= 0;
            if (!matches && !children.Any())
            {
                return null;
            }

            var item = new TreeViewItem { DataContext = node, Header = node, HeaderTemplate = ItemTemplate };
            // Expansion binds two-way to any IsExpanded property a node has; DevExpress binds
            // expansion to the field named by ExpandStateFieldName, which this stub does not
            // offer.
            if (node.GetType().GetProperty("IsExpanded") != null)
            {
                item.SetBinding(TreeViewItem.IsExpandedProperty, new Binding("IsExpanded") { Mode = BindingMode.TwoWay });
            }

            children.ForEach(child => item.Items.Add(child));
            return item;
        }

        private static string Text(object node) => Field(node, "Name")?.ToString() ?? node.ToString();

        private static object Field(object node, string name) =>
            string.IsNullOrEmpty(name) ? null : node.GetType().GetProperty(name)?.GetValue(node);
    }
}
