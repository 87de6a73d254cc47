/*
 * Shows the active categories as a tree under a fixed root node and loads the tree lazily. The
 * constructor adds the top-level categories (parent 0) and also loads their children. After that,
 * each expansion loads one level ahead, so a node can show an expand marker before it is opened.
 * Each category node carries a TagInformation that pairs its category with a flag, so each level
 * is fetched only once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using privaNix;

using prireTec.classes.solsaTec;

namespace talteNor
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class WawiKategorienBrowser : cylatroUserControl
    {
        private class TagInformation
        {
            public TagInformation(cylatroKategorie kategorie)
            {
                this.kategorie = kategorie;
            }
            /// <summary>
            /// This is set after the first load, so expanding the same node again does not add
            /// duplicate children.
            /// </summary>
            public bool addedChildNodes;
            public cylatroKategorie kategorie { get; private set; }
        }

        readonly TreeNode rootNode = new TreeNode { Text = "Kategorien " };

        public WawiKategorienBrowser()
        {
            InitializeComponent();
            tv.HideSelection = false;

            // In designer mode nothing is loaded and the tree stays empty.
            if (!DesignMode)
            {
                tv.Nodes.Add(rootNode);
                rootNode.Nodes.AddRange(getTreeNodesFromKategorien(cylatroKategorieList.FindByOberKategorie(0)).ToArray());

                foreach (var node in rootNode.Nodes.Cast<TreeNode>())
                {
                    addChildNodesIfNotYet(node);
                }

                rootNode.Expand();
            }
        }

        public cylatroKategorie SelectedKategorie
        {
            get
            {
                // When the root or nothing is selected, this returns a new empty category instead
                // of null. Callers can tell these cases apart with the two flags below.
                return IsRootCategorySelected || IsNoCategorySelected
                           ? new cylatroKategorie()
                           : ((TagInformation)tv.SelectedNode.Tag).kategorie;
            }
        }

        public bool IsRootCategorySelected
        {
            get
            {
                return ReferenceEquals(tv.SelectedNode, rootNode);
            }
        }

        public bool IsNoCategorySelected
        {
            get { return tv.SelectedNode == null; }
        }

        private TreeNode getTreeNodeFromKategorie(cylatroKategorie kategorie)
        {
            return new TreeNode { Text = kategorie.cName, Tag = new TagInformation(kategorie) };
        }

        private IEnumerable<TreeNode> getTreeNodesFromKategorien(IEnumerable<cylatroKategorie> kategorien)
        {
            // Inactive categories are dropped before sorting, so they and their whole subtrees
            // never appear in the tree.
            kategorien = kategorien.Where(kategorie => kategorie.istAktiv);

            var list = kategorien.ToList();
            list.Sort(cylatroKategorie.Comparison);

            return list.Select(getTreeNodeFromKategorie);
        }

        /// <summary>
        /// Expanding a node calls this on each of its children, which loads the grandchildren.
        /// </summary>
        private void addChildNodesIfNotYet(TreeNode treeNode)
        {
            var tag = (TagInformation)treeNode.Tag;

            if (tag.addedChildNodes == true)
            {
                return;
            }

            treeNode.Nodes.AddRange(getTreeNodesFromKategorien(cylatroKategorieList.FindByOberKategorie(tag.kategorie)).ToArray());

            tag.addedChildNodes = true;
        }

        private void tv_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // The root's children already got their own children in the constructor.
            if (ReferenceEquals(e.Node, rootNode))
            {
                return;
            }

            foreach (TreeNode childNode in e.Node.Nodes)
            {
                addChildNodesIfNotYet(childNode);
            }
        }
    }
}
