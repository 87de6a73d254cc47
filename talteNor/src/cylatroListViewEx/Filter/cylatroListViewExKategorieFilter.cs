/*
 * Shows active categories as a TreeView that filters a linked cylatroListViewEx. The constructor
 * adds an "Alle Artikel" node with key "-1" and then the top-level categories as its siblings,
 * each with its direct subcategories; deeper levels are loaded when a node is expanded. Clicking,
 * expanding or collapsing a node copies the node's key into a hidden cylatroTextBox, raises
 * cylatroKategorieSelected and refreshes the linked list view. SQLWhere builds a column comparison
 * from that key, and SQLWhereObjectListMode reads the category of the selected node. Nodes are
 * owner-drawn so that the selection is painted in SelectionColor.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;

using prireTec.classes.solsaTec;

namespace talteNor.cylatroListViewEx.Filter
{
    /// <summary>
    /// The handler receives the event-args object as its sender argument;
    /// OnCylatroKategorieSelected passes a cylatroKategorieSelected instance, not the tree.
    /// </summary>
    public delegate void cylatroKategorieSelectedEventHandler(object sender);
    public class cylatroKategorieSelected : System.EventArgs
    {
        /// <summary>
        /// Stays null when the event comes from the "Alle Artikel" node, whose Tag holds no
        /// category.
        /// </summary>
        private cylatroKategorie oKategorie = null;

        public cylatroKategorie Kategorie
        {
            get
            {
                return this.oKategorie;
            }
        }
        public cylatroKategorieSelected(cylatroKategorie oKategorie)
        {
            this.oKategorie = oKategorie;
        }
    }

    public class cylatroListViewExKategorieFilter : System.Windows.Forms.TreeView
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stores the key of the last clicked or reset node. Its initialValue "-1" is the key of
        /// the "Alle Artikel" node, which SQLWhere treats as "no filter".
        /// </summary>
        private cylatroTextBox oTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.oTextBox = new cylatroTextBox();
            this.oTextBox.initialValue = "-1";

            this.oFilter = new cylatroListViewExFilter("Kategoriefilter", this);
            this.oFilter.DataBaseMode = true; 
            this.oFilter.Member = "kKategorie";
        }

        #endregion

        /// <summary>
        /// Created in InitializeComponent with the member "kKategorie"; the Member property reads
        /// and writes it.
        /// </summary>
        private cylatroListViewExFilter oFilter;
        /// <summary>
        /// Null until setListViewEx is called; the click handler refreshes nothing while it is
        /// null.
        /// </summary>
        private cylatroListViewEx oCylatroListViewEx;
        private Color oSelectionColor = Color.LightGray;
        /// <summary>
        /// The column name written on the left of the comparison in SQLWhere, for example
        /// "tKategorie.kKategorie = 12".
        /// </summary>
        private string cFilterSpalte = "tKategorie.kKategorie";

        public cylatroListViewExKategorieFilter()
        {
            // Must run first, because it creates oTextBox and oFilter, which the handlers and
            // properties use.
            InitializeComponent();

            this.HideSelection = false;
            this.FullRowSelect = true;

            // OwnerDrawText makes OnDrawNode paint the text area of every node.
            this.DrawMode = TreeViewDrawMode.OwnerDrawText;

            this.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.cylatroListViewExKategorieFilter_AfterExpand);
            this.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.cylatroListViewExKategorieFilter_AfterCollapse);

            this.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.cylatroListViewExKategorieFilter_NodeMouseClick);

            // Clearing first makes InitTreeView add the "-1" node, so it ends up at index 0.
            this.Nodes.Clear();
            this.InitTreeView();
            if (this.Nodes.Count > 0)
            {
                // Only the first node is checked; SelectedNode is not set, so oTextBox keeps its
                // initial "-1".
                this.Nodes[0].Checked = true;
            }
        }

        private void InitTreeView()
        {
            try
            {
                // The key "-1" matches oTextBox.initialValue, so selecting this node makes
                // SQLWhere return "".
                if (this.Nodes.Count == 0)
                    this.Nodes.Add("-1", "Alle Artikel");

                cylatroKategorieList kategorien = new cylatroKategorieList();
                kategorien.fillListFromDB(@"SELECT kKategorie, cName 
FROM tKategorie 
WHERE kOberkategorie = 0 
    AND cAktiv = 'Y' 
ORDER BY nSort, cName", true);

                // Collects the top-level keys as a comma-separated list, for example 3, 7 and 9
                // become "3, 7, 9", for the IN clause of the second query.
                String cAllCats = "";

                TreeNode oTreeNode;
                foreach (cylatroKategorie oKategorie in kategorien)
                {
                    oTreeNode = this.Nodes.Add(oKategorie.kKategorie.ToString(), oKategorie.cName);
                    oTreeNode.Tag = oKategorie;
                    if (!String.IsNullOrEmpty(cAllCats))
                    {
                        cAllCats += ", ";
                    }
                    cAllCats += oKategorie.kKategorie.ToString();
                }

                kategorien = new cylatroKategorieList();
                kategorien.fillListFromDB(String.Format(@"SELECT kKategorie, cName, kOberKategorie 
FROM tKategorie 
WHERE kOberkategorie IN ( {0} ) 
    AND cAktiv = 'Y' 
ORDER BY nSort, cName", cAllCats), true);

                TreeNode oOberTreeNode;
                // Each second-level category is attached to the top-level node whose Name equals
                // its kOberKategorie written as text; every root node is compared with every
                // loaded category.
                foreach (TreeNode oRootNode in this.Nodes)
                {
                    foreach (cylatroKategorie oKategorie in kategorien)
                    {
                        if (oRootNode.Name == oKategorie.kOberKategorie.ToString())
                        {
                            oOberTreeNode = oRootNode.Nodes.Add(oKategorie.kKategorie.ToString(), oKategorie.cName);
                            oOberTreeNode.Tag = oKategorie;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Children are queried only when the node has none yet, so expanding a node again adds no
        /// duplicates. A category with no subcategories is queried again each time.
        /// </summary>
        private void getUnterKategorien(TreeNode oTreeNode)
        {
            if (oTreeNode.GetNodeCount(false) > 0)
            {
                return;
            }

            // The wait cursor covers the database query; afterwards the cursor is set to Arrow,
            // not to the cursor that was there before.
            this.Cursor = Cursors.WaitCursor;

            cylatroKategorieList kategorien = new cylatroKategorieList();
            kategorien.fillListFromDB(String.Format(@"SELECT kKategorie, cName 
FROM tKategorie 
WHERE kOberKategorie = {0} 
    AND cAktiv='Y' 
ORDER BY nSort, cName",
                oTreeNode.Name), true);

            TreeNode oTreeNodeUnterKategorie;
            foreach (cylatroKategorie oKategorie in kategorien)
            {
                oTreeNodeUnterKategorie = oTreeNode.Nodes.Add(oKategorie.kKategorie.ToString(), oKategorie.cName);
                oTreeNodeUnterKategorie.Tag = oKategorie;
            }

            this.Cursor = Cursors.Arrow;
        }

        private void cylatroListViewExKategorieFilter_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The node's Name, a category key or "-1", becomes the value that SQLWhere reads.
            this.oTextBox.Text = e.Node.Name;
            // For the "Alle Artikel" node the Tag is null, so the event carries a null Kategorie.
            cylatroKategorieSelected oArgs = new cylatroKategorieSelected((cylatroKategorie) e.Node.Tag);

            this.OnCylatroKategorieSelected(oArgs);

            if ((this.oCylatroListViewEx != null))
            {
                // Index 0 exists only when VirtualListSize is above zero, so the scroll to the top
                // is skipped for an empty list.
                if (this.oCylatroListViewEx.VirtualListSize > 0)
                {
                    this.oCylatroListViewEx.EnsureVisible(0);
                }
                this.oCylatroListViewEx.refreshData(false);
            }
        }

        private void cylatroListViewExKategorieFilter_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Collapsing selects the collapsed node and runs the click logic, so the filter
            // follows the node the user acted on.
            this.SelectedNode = e.Node;
            TreeNodeMouseClickEventArgs oArgs = new TreeNodeMouseClickEventArgs(e.Node, MouseButtons.Left, 1, 0, 0);
            this.cylatroListViewExKategorieFilter_NodeMouseClick(sender, oArgs);
        }

        private void cylatroListViewExKategorieFilter_AfterExpand(object sender, TreeViewEventArgs e)
        {
            this.SelectedNode = e.Node;
            // The children of the expanded node are already loaded; this step loads their own
            // children one level ahead, so that those nodes can show an expand sign.
            if ((e.Node.GetNodeCount(false) > 0))
            {
                foreach (TreeNode oNodeUnterKategorie in e.Node.Nodes)
                {
                    this.getUnterKategorien(oNodeUnterKategorie);
                }
            }

            TreeNodeMouseClickEventArgs oArgs = new TreeNodeMouseClickEventArgs(e.Node, MouseButtons.Left, 1, 0, 0);
            this.cylatroListViewExKategorieFilter_NodeMouseClick(sender, oArgs);
        }

        public void setListViewEx(cylatroListViewEx oCylatroListViewEx)
        {
            this.oCylatroListViewEx = oCylatroListViewEx;
        }

        public event cylatroKategorieSelectedEventHandler cylatroKategorieSelected;

        public Color SelectionColor
        {
            get
            {
                return this.oSelectionColor;
            }
            set
            {
                this.oSelectionColor = value;
                // Color.Empty and Color.Transparent are replaced by LightGray, so the stored
                // selection colour is never one of those two.
                if (this.oSelectionColor == Color.Empty
                    || this.oSelectionColor == Color.Transparent)
                {
                    this.oSelectionColor = Color.LightGray;
                }
            }
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // The selected node gets a fill in SelectionColor and a focus rectangle; every other
            // node gets the window background. The text is drawn last, over either background.
            if (e.Node == e.Node.TreeView.SelectedNode)
            {
                // A new brush is created for each selected node that is painted and disposed right
                // after the fill.
                SolidBrush oBrush = new SolidBrush(this.oSelectionColor);
                e.Graphics.FillRectangle(oBrush, e.Bounds);
                oBrush.Dispose();
                ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds, this.ForeColor, SystemColors.Highlight);
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, e.Node.Text, this.Font, e.Bounds, this.ForeColor, TextFormatFlags.Default);

        }

        public cylatroKategorie SelectedCylatroKategorie
        {
            get
            {
                // The type check also excludes the "Alle Artikel" node, whose Tag is null, so this
                // property returns null for it.
                if ((this.SelectedNode != null && this.SelectedNode.Tag != null && this.SelectedNode.Tag is cylatroKategorie))
                {
                    return (cylatroKategorie)this.SelectedNode.Tag;
                }
                return null;
            }
        }

        public cylatroListViewExFilter Filter
        {
            get
            {
                return this.oFilter;
            }
        }


        public string Member
        {
            get
            {
                return this.oFilter.Member;
            }
            set
            {
                this.oFilter.Member = value;
            }
        }

        public String FilterSpalte { get { return cFilterSpalte; } set { cFilterSpalte = value; } }

        /// <summary>
        /// With key 12 the result is "tKategorie.kKategorie = 12"; with the initial or root key
        /// "-1" it is "".
        /// </summary>
        internal string SQLWhere
        {
            get
            {
                if (this.oTextBox.Text != this.oTextBox.initialValue)
                {
                    return String.Format("{0} = {1}", this.cFilterSpalte, this.oTextBox.Text);
                }
                return "";
            }
        }

        /// <summary>
        /// "#ABORT#" is returned when no category is selected, including the root node, whose Tag
        /// holds no cylatroKategorie.
        /// </summary>
        internal string SQLWhereObjectListMode
        {
            get
            {
                if (SelectedCylatroKategorie != null)
                {
                    return SelectedCylatroKategorie.kKategorie.ToString();
                }

                return "#ABORT#";
            }
        }


        /// <summary>
        /// Selects the root node and stores its Name, but raises no event and does not refresh the
        /// list view.
        /// </summary>
        public void resetFilter()
        {
            if (this.Nodes.Count > 0)
            {
                this.SelectedNode = this.Nodes[0];
                this.oTextBox.Text = SelectedNode.Name;
            }
        }

        /// <summary>
        /// Handlers receive the event arguments as their only argument; nothing is raised when no
        /// handler is attached.
        /// </summary>
        protected void OnCylatroKategorieSelected(cylatroKategorieSelected e)
        {
            if (this.cylatroKategorieSelected != null)
                this.cylatroKategorieSelected(e);
        }
    }
}
