/*
 * Queues label editing of a tree node via BeginInvoke; the callback then rechecks that the tree is
 * alive, still holds the node and has it selected.
 */
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Binder;
internal static class TreeNodeEditExtensions
{
	public static void BeginEditDeferred(this TreeNode node)
	{
		TreeView? tree = node.TreeView;
		if (tree is null || !tree.IsHandleCreated)
		{
			return;
		}

		tree.BeginInvoke(new Action(() =>
		{
			if (tree.IsDisposed || !ReferenceEquals(node.TreeView, tree))
			{
				return;
			}

			if (!ReferenceEquals(tree.SelectedNode, node))
			{
				return;
			}
			// Closes any open edit first, which may detach the node; hence the check is repeated
			// below.
			node.EndEdit(cancel: false);

			if (tree.IsDisposed || !ReferenceEquals(node.TreeView, tree))
			{
				return;
			}

			tree.SelectedNode = node;

			if (tree.LabelEdit && tree.IsHandleCreated)
			{
				node.BeginEdit();
			}
		}));
	}
}
