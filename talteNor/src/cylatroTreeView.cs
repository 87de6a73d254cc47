using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace talteNor
{
    /// <summary>
    /// Class derived from System.Windows.Forms.TreeView implements tri-state and two-state checkboxes.
    /// </summary>

    public class cylatroTreeView : TreeView
    {
        /// <summary>
        ///  Constructor for cylatroTreeview
        /// </summary>
        /// 
        public cylatroTreeView()
            : base()
        {
            // Designer setup must run first so the menu items exist before the handlers are
            // attached.
            InitializeComponent();

            this.cmTreeViewNode.Opening += new CancelEventHandler(cmTreeView_Opening);
            this.cmiAufklapp.Click += new EventHandler(cmitAlleAufKlappen_Click);
            this.cmiZuklapp.Click += new EventHandler(cmitAlleZuKlappen_Click);

            ShowNodeToolTips = true;
            // Three 16x16 state images are built. Index 0 is unchecked, 1 is checked and 2 is
            // mixed, and every StateImageIndex value in this class relies on that order.
            _ilStateImages = new ImageList();
            System.Windows.Forms.VisualStyles.CheckBoxState ret = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
            Graphics g;
            Bitmap b;
            for (int i = 0; i <= 2; i++)
            {
                b = new Bitmap(16, 16);
                g = Graphics.FromImage(b);

                switch (i)
                {
                    case 0:
                        ret = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
                        break;
                    case 1:
                        ret = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
                        break;
                    case 2:
                        ret = System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal;
                        break;
                }

                CheckBoxRenderer.DrawCheckBox(g, new Point(2, 2), ret);
                g.Save();
                g.Dispose();

                _ilStateImages.Images.Add(b);

                // Tri-state is on by default, which matches the DefaultValue attribute of
                // CheckBoxesTriState.
                _bUseTriState = true;
            }
        }

        #region Turn off the expand/collapse action when double-click an item
        protected override void WndProc(ref Message m)
        {
            // This is the Win32 left-button double-click message. Swallowing it stops the base
            // control from expanding or collapsing the node on a double click.
            if (m.Msg == 0x0203)  // identified double-click
            {
                m.Result = IntPtr.Zero; //do nothing
            }
            else
            {
                base.WndProc(ref m);
            }
        }
        #endregion

        #region Properties' access methods
        /// <summary>
        /// Sets tree view to display check boxes.
        /// </summary>
        [DefaultValue(false),
            Category("Appearance"),
            Description("Sets tree view to display checkboxes or not.")]
        public new bool CheckBoxes
        {
            get
            {
                return _bCheckBoxesVisible;
            }

            set
            {
                _bCheckBoxesVisible = value;
                // _bCheckBoxesVisible keeps the visibility the caller asked for, because Refresh
                // later switches base.CheckBoxes off again.
                base.CheckBoxes = _bCheckBoxesVisible;

                // Depending on check box visibility, associate/remove state-image list.
                StateImageList = (_bCheckBoxesVisible) ? _ilStateImages : null;
            }
        }

        /// <summary>
        /// Overrides base implementation.
        /// Associates state-image list with this tree view.
        /// Hides getter/setter from browsable properties.
        /// </summary>
        [Browsable(false)]
        public new ImageList StateImageList
        {
            get
            {
                return base.StateImageList;
            }

            set
            {
                base.StateImageList = value;
            }
        }

        /// <summary>
        /// Sets tree view to use tri-state check boxes.
        /// </summary>
        [DefaultValue(true),
            Category("Appearance"),
            Description("Sets tree view to use tri-state checkboxes or not.")]
        public bool CheckBoxesTriState
        {
            get
            {
                return _bUseTriState;
            }

            set
            {
                _bUseTriState = value;
            }
        }
        #endregion

        #region overridden methods
        /// <summary>
        /// Overrides base implementation.
        /// Assigns state-images to tree nodes.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            // The getter reads _bCheckBoxesVisible, so this check still sees true after
            // base.CheckBoxes has been switched off below.
            if (!CheckBoxes)
            {	// Nothing to do further.
                return;
            }

            // The native checkboxes are turned off so that only the state images draw the boxes.
            base.CheckBoxes = false;

            // Assign state images to tree nodes
            // cause .NET only forces state images to nodes, which have checked the check boxes ("hack" in this control).
            Stack<TreeNode> stNodes = new Stack<TreeNode>(Nodes.Count);
            // An explicit stack walks the whole tree without recursion. Nodes that already have a
            // state image keep it, so mixed marks survive a refresh.
            foreach (TreeNode tnNode in Nodes)
            {
                stNodes.Push(tnNode);
            }

            TreeNode tnLoop;
            while (stNodes.Count > 0)
            {
                tnLoop = stNodes.Pop();

                if (tnLoop.StateImageIndex == -1)
                {
                    tnLoop.StateImageIndex = (tnLoop.Checked) ? 1 : 0;
                }

                for (int i = 0; i < tnLoop.Nodes.Count; i++)
                {
                    stNodes.Push(tnLoop.Nodes[i]);
                }
            }
        }

        /// <summary>
        /// Overrides base implementation.
        /// Refreshes the control for first time.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            // Refresh runs on every layout pass, so nodes added later get state images on the next
            // layout.
            Refresh();
        }

        /// <summary>
        /// Overrides base version.
        /// Assigns state-images while expanding.
        /// </summary>
        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);

            // Only direct children get images here. Deeper levels get theirs when they are
            // expanded.
            foreach (TreeNode tnNode in e.Node.Nodes)
            {
                if (tnNode.StateImageIndex == -1)
                {
                    tnNode.StateImageIndex = (tnNode.Checked) ? 1 : 0;
                }
            }
        }
        #endregion

        #region events for implementation of two-state or tri state checkboxes

        /// <summary>
        /// Overrides base version.
        /// Raised after checkbox was checked.
        /// This method is called if OnNodeMouseClick is called.
        /// </summary>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);

            // Setting Checked inside OnNodeMouseClick raises AfterCheck again. This flag stops
            // that re-entry.
            if (_bPreventCheckEvent)
            {
                return;
            }

            // The synthetic click uses MouseButtons.None, so it skips the hit test and the toggle
            // and only propagates the new state.
            OnNodeMouseClick(new TreeNodeMouseClickEventArgs(e.Node, MouseButtons.None, 0, 0, 0));
        }

        /// <summary>
        /// Overrides base version. 
        /// Raised after node mouse click.
        /// Here state images are set, cause .NET default implementation does this just for nodes, 
        /// where the checkboxes from a user interface action were checked.
        /// Furthermore all child-nodes and parent-nodes are checked, if necessary.
        /// </summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);

            // The flag is set before any Checked change below, so the AfterCheck raised by those
            // changes does not re-enter this method.
            _bPreventCheckEvent = true;

            // Hit test on the checkbox, which sits 16 px left of the node bounds and a further 18
            // px left when an ImageList is set. For example, with Bounds.Left 40 and an ImageList,
            // only X from 6 to 22 counts; without one, X from 24 to 40 counts.
            int nImageWidth = (ImageList != null) ? 18 : 0;

            // if the click event is not happened within the rect of checkbox image, 
            // there'll be no need to continue
            if ((e.X > e.Node.Bounds.Left - nImageWidth || e.X < e.Node.Bounds.Left - (nImageWidth + 16)) && e.Button != MouseButtons.None)
            {
                _bPreventCheckEvent = false;
                return;
            }

            TreeNode tnLoop = e.Node;

            // Only a real left click toggles the node. The synthetic call from OnAfterCheck keeps
            // the current state.
            if (e.Button == MouseButtons.Left)
            {
                tnLoop.Checked = !tnLoop.Checked;
            }

            // set correct image
            tnLoop.StateImageIndex = (tnLoop.Checked) ? 1 : tnLoop.StateImageIndex;

            // Because the flag is set, only the base part runs, which raises AfterCheck for
            // subscribers.
            OnAfterCheck(new TreeViewEventArgs(tnLoop, TreeViewAction.ByMouse));

            Stack<TreeNode> stNodes = new Stack<TreeNode>(tnLoop.Nodes.Count);
            stNodes.Push(tnLoop);

            // The clicked node and its whole subtree take the clicked node's Checked state.
            do
            {
                tnLoop = stNodes.Pop();
                tnLoop.Checked = e.Node.Checked;

                for (int i = 0; i < tnLoop.Nodes.Count; i++)
                {
                    stNodes.Push(tnLoop.Nodes[i]);
                }
            } while (stNodes.Count > 0);

            //
            // Ensure the right logic if checkbox is checked and if we are using triState
            //

            bool bCasePotentiallyMixed = false;
            // Walks up to the root. bCasePotentiallyMixed is never reset, so once one level is
            // found mixed, every higher ancestor is marked as well.
            tnLoop = e.Node;
            while (tnLoop.Parent != null)
            {
                foreach (TreeNode tn in tnLoop.Parent.Nodes)
                {
                    bCasePotentiallyMixed |= (tn.Checked != tnLoop.Checked) | (tn.StateImageIndex == 2);
                }

                if (bCasePotentiallyMixed)
                {
                    // In two-state mode a mixed parent shows the checked image.
                    tnLoop.Parent.StateImageIndex = (CheckBoxesTriState) ? 2 : 1;
                }
                else
                {
                    if (tnLoop.StateImageIndex == 1)
                    {
                        // The image of a node the user has just unchecked still shows checked.
                        tnLoop.Parent.Checked = tnLoop.Checked;

                        if (!tnLoop.Checked)
                        {
                            tnLoop.Parent.StateImageIndex = 0;
                        }
                        else
                        {
                            tnLoop.Parent.StateImageIndex = 1;
                        }
                    }
                    else if (tnLoop.StateImageIndex == 0)
                    {
                        tnLoop.Parent.Checked = false;

                        tnLoop.Parent.StateImageIndex = 0;
                    }
                }

                tnLoop = tnLoop.Parent;
            }

            _bPreventCheckEvent = false;
        }
        #endregion

        #region fields
        private ImageList _ilStateImages;
        private bool _bUseTriState;
        private bool _bCheckBoxesVisible;
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip cmTreeViewNode;
        private ToolStripMenuItem cmiZuklapp;
        private ToolStripMenuItem cmiAufklapp;
        private bool _bPreventCheckEvent;
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmTreeViewNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiZuklapp = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiAufklapp = new System.Windows.Forms.ToolStripMenuItem();
            this.cmTreeViewNode.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmTreeViewNode
            // 
            this.cmTreeViewNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiZuklapp,
            this.cmiAufklapp});
            this.cmTreeViewNode.Name = "cmTreeViewNode";
            this.cmTreeViewNode.Size = new System.Drawing.Size(162, 48);
            // 
            // cmiZuklapp
            // 
            this.cmiZuklapp.Name = "cmiZuklapp";
            this.cmiZuklapp.Size = new System.Drawing.Size(161, 22);
            this.cmiZuklapp.Text = "Alles zuklappen";
            // 
            // cmiAufklapp
            // 
            this.cmiAufklapp.Name = "cmiAufklapp";
            this.cmiAufklapp.Size = new System.Drawing.Size(161, 22);
            this.cmiAufklapp.Text = "Alles aufklappen";

            this.ContextMenuStrip = cmTreeViewNode;

            // 
            // cylatroTreeView
            // 
            this.LineColor = System.Drawing.Color.Black;
            this.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.cylatroTreeView_NodeMouseClick);
            this.cmTreeViewNode.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Cancels the menu for a node without descendants, because expanding or collapsing it
        /// would change nothing.
        /// </summary>
        private void cmTreeView_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip contextMenu = (ContextMenuStrip)sender;
            cylatroTreeView oView = ((cylatroTreeView)contextMenu.SourceControl);
            if (oView.SelectedNode == null || oView.SelectedNode.GetNodeCount(true) == 0)
            {
                e.Cancel = true;
            }
        }

        private void cmitAlleAufKlappen_Click(object sender, EventArgs e)
        {
            if (SelectedNode != null)
            {
                SelectedNode.ExpandAll();
            }
        }

        private void cmitAlleZuKlappen_Click(object sender, EventArgs e)
        {
            if (SelectedNode != null)
            {
                SelectedNode.Collapse();
            }
        }

        /// <summary>
        /// Any click selects the node, so the menu commands act on the node that was right-clicked.
        /// </summary>
        private void cylatroTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.SelectedNode = e.Node;
        }
    }
}
