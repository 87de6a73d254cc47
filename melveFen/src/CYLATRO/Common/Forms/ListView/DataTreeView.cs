using System.Collections.Generic;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common;

namespace CYLATRO.Common.Forms.ListView
{
    /// <summary>
    /// Tree list: a <see cref="DataListView"/> whose rows (<see cref="ITreeViewNode"/>) each stand under the row that
    /// their <see cref="ITreeViewNode.ParentNodeId"/> names, indented by their depth, children in the order of the data
    /// source. A row whose parent is not in the list stands at the top. Every node is shown expanded.
    /// </summary>
    public class DataTreeView : DataListView
    {
        private readonly Dictionary<object, int> _depths = new Dictionary<object, int>();

        /// <summary>Shows every node with the rows under it.</summary>
        public void ExpandAll()
        {
            var dataSource = DataSource;
            DataSource = dataSource;
        }

        protected override IList<object> ArrangeRows(IList<object> objects)
        {
            _depths.Clear();
            var nodes = objects.OfType<ITreeViewNode>().ToList();
            var ids = new HashSet<int>(nodes.Select(node => node.NodeId));
            var children = nodes.Where(node => node.ParentNodeId != node.NodeId && ids.Contains(node.ParentNodeId)).ToLookup(node => node.ParentNodeId);
            var rows = new List<object>();
            var shown = new HashSet<ITreeViewNode>();

            void Add(object row, int depth)
            {
                if (row is ITreeViewNode node && !shown.Add(node))
                {
                    return;
                }

                rows.Add(row);
                _depths[row] = depth;
                if (row is ITreeViewNode parent)
                {
                    foreach (var child in children[parent.NodeId])
                    {
                        Add(child, depth + 1);
                    }
                }
            }

            foreach (var row in objects.Where(row => !(row is ITreeViewNode node) || node.ParentNodeId == node.NodeId || !ids.Contains(node.ParentNodeId)))
            {
                Add(row, 0);
            }

            // Rows that hang under one another in a ring have no top: they follow at the top level.
            foreach (var node in nodes.Where(node => !shown.Contains(node)))
            {
                Add(node, 0);
            }

            return rows;
        }

        protected override int IndentOf(object row) => _depths.TryGetValue(row, out var depth) ? depth : 0;
    }
}
