/*
 * Hosts a split view with a navigation tree of transfer categories on the left and a transfer list
 * view on the right. Selecting a tree node converts the node's Name into an
 * UmlagerungUebersichtMode and fires ActionSwitchUmlagerungUebersichtMode with it. The other
 * public actions and the refresh methods hand straight through to the list view, and the Model
 * setter gives form and list view the same model instance. The node Names built in
 * InitializeComponent and the switch in NameToUebersichtModeEnum must stay in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.cylatroForm;
using melveFen.Models.MVCModels.Umlagerung;

namespace melveFen.Forms.Umlagerung.Uebersicht
{
    public partial class UmlagerungsÜbersichtForm : UmlagerungsÜbersichtFormBase
    {
        /// <summary>
        /// Fired once per tree selection with the selected node's mode; the form itself attaches no
        /// handler, so subscribers decide what a mode switch does.
        /// </summary>
        public cylatroAction<UmlagerungUebersichtMode> ActionSwitchUmlagerungUebersichtMode;

        /// <summary>
        /// These actions are the list view's own instances, so handlers attached through the form
        /// are attached to the list view.
        /// </summary>
        public cylatroAction<int> ActionRequestOpenUmlagerung
        {
            get { return rUmlagerungListView.ActionRequestOpenUmlagerung; }
        }

        public SimpleAction ActionRequestDeleteUmlagerung
        {
            get { return rUmlagerungListView.ActionRequestDeleteUmlagerung; }
        }

        public SimpleAction ActionWarenlagerAusgang
        {
            get { return rUmlagerungListView.ActionWarenlagerAusgang; }
        }

        public SimpleAction ActionWarenlagerEingang
        {
            get { return rUmlagerungListView.ActionWarenlagerEingang; }
        }

        public cylatroAction<prireTec.cylatroObject> ActionCurrentParentItemChanged
        {
            get { return rUmlagerungListView.ActionCurrentParentItemChanged; }
        }

        private IUmlagerungUebersichtModel rModel;

        /// <summary>
        /// Owns the ImageList created in InitializeComponent, which is why Dispose disposes it.
        /// </summary>
        private IContainer components;
        private SplitContainer rSplitContainer;
        /// <summary>
        /// Only the node Name values matter to the mode mapping; node Text is display only.
        /// </summary>
        private TreeView rTreeView;
        private UmlagerungDataListView rUmlagerungListView;
        private ImageList rImageList;

        /// <summary>
        /// Hidden from the designer's property grid, so the model is set only in code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        internal IUmlagerungUebersichtModel Model
        {
            get { return rModel; }
            // Setting the model also hands it to the list view, so both share one model; assign it
            // here, not on the list view alone.
            set
            {
                rModel = value;
                rUmlagerungListView.Model = value;
            }
        }

        public UmlagerungsÜbersichtForm()
        {
            // Created before InitializeComponent so the field is set before any tree selection can
            // fire it.
            ActionSwitchUmlagerungUebersichtMode = cylatroActionFactory.ForAnyArguments<UmlagerungUebersichtMode>();
            InitializeComponent();
            // The base class's UmlagerungDataListView gets the instance InitializeComponent just
            // created; before that call the field is still null.
            UmlagerungDataListView = rUmlagerungListView;
            if (!DesignMode)
            {
                // ExpandAll runs after InitializeComponent because the nodes exist only then; it
                // is skipped in the designer.
                rTreeView.ExpandAll();
            }
        }

        /// <summary>
        /// Each selection, including one made in code, fires the mode switch once with the selected
        /// node's mode.
        /// </summary>
        private void tvMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The mapping uses the node's Name, not its Text; selecting "Teillieferbar" passes
            // "AusgehendeUmlagerungenTeillieferbar".
            ChangeUebersichtModeTo(e.Node.Name);
        }

        private void ChangeUebersichtModeTo(string uebersichtModeName)
        {
            // The name is converted before anything fires, so an unknown name throws and the
            // action is not fired at all.
            ChangeUebersichtModeTo(NameToUebersichtModeEnum(uebersichtModeName));
        }

        private void ChangeUebersichtModeTo(UmlagerungUebersichtMode uebersichtMode)
        {
            // A new selection fires even when the mode does not change: selecting "Ausgehende
            // Umlagerungen" and then "Komplett lieferbar" fires
            // AusgehendeUmlagerungenKomplettLieferbar twice.
            ActionSwitchUmlagerungUebersichtMode.Fire(uebersichtMode);
        }

        /// <summary>
        /// Tree node names map to modes; a parent node name maps to its first child's mode, so
        /// selecting "AusgehendeUmlagerungen" shows the same list as "Komplett lieferbar". Renaming
        /// a node in InitializeComponent without updating this switch makes selecting it throw.
        /// </summary>
        private UmlagerungUebersichtMode NameToUebersichtModeEnum(string uebersichtModeName)
        {
            // The match is exact and case sensitive, and a null name matches no case, so it
            // reaches the throw below.
            switch (uebersichtModeName)
            {
                case "AusgehendeUmlagerungen":
                case "AusgehendeUmlagerungenKomplettLieferbar":
                    return UmlagerungUebersichtMode.AusgehendeUmlagerungenKomplettLieferbar;
                case "AusgehendeUmlagerungenTeillieferbar":
                    return UmlagerungUebersichtMode.AusgehendeUmlagerungenTeillieferbar;
                case "AusgehendeUmlagerungenNichtLieferbar":
                    return UmlagerungUebersichtMode.AusgehendeUmlagerungenNichtLieferbar;
                case "AusgehendeUmlagerungenVersendet":
                    return UmlagerungUebersichtMode.AusgehendeUmlagerungenVersendet;
                case "EingehendeUmlagerungen":
                case "EingehendeUmlagerungenOffen":
                    return UmlagerungUebersichtMode.EingehendeUmlagerungenOffen;
                case "EingehendeUmlagerungenAbgeschlossen":
                    return UmlagerungUebersichtMode.EingehendeUmlagerungenAbgeschlossen;
                case "EingehendeUmlagerungenTeilgeliefert":
                    return UmlagerungUebersichtMode.EingehendeUmlagerungenTeilgeliefert;
                case "EingehendeUmlagerungenNichtversendet":
                    return UmlagerungUebersichtMode.EingehendeUmlagerungenNichtversendet;
                case "StreckenlagerWare":
                    return UmlagerungUebersichtMode.StreckenlagerWare;
            }
            // Any node name not listed above ends here, so every node added to the tree needs a
            // case.
            throw new DotLiquid.Exceptions.ArgumentException(string.Format("Unsupported String '{0}'", uebersichtModeName), new string[0]);
        }

        /// <summary>
        /// Refreshes the parent list and the child detail list
        /// </summary>
        public void RefreshAllListViews()
        {
            // Parent list first, then the child details, which belong to the current parent item.
            RefreshParentListView();
            // Calls the list view's refresh methods in this order and nothing else.
            RefreshChildListView();
        }

        /// <summary>
        /// Refreshes the child detail list
        /// </summary>
        public void RefreshChildListView()
        {
            rUmlagerungListView.RefreshChildDetailDataList();
        }

        /// <summary>
        /// Refreshes the parent list
        /// </summary>
        public void RefreshParentListView()
        {
            rUmlagerungListView.RefreshParentDataList();
        }

        /// <summary>
        /// Called by the framework with disposing true from Dispose() and false from a finalizer;
        /// in the false case no managed objects are touched here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class disposes the child
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three root nodes holding eleven nodes in all, and keys each node's normal and
        /// selected image to the same entry of an image strip loaded from the form's resources. The
        /// node Names set here must appear as cases in NameToUebersichtModeEnum. The splitter
        /// starts at 200 pixels with Panel1 fixed, so resizing the form widens only the list view.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UmlagerungsÜbersichtForm));
            TreeNode treeNode1 = new TreeNode("Komplett lieferbar");
            TreeNode treeNode2 = new TreeNode("Teillieferbar");
            TreeNode treeNode3 = new TreeNode("Nicht lieferbar");
            TreeNode treeNode4 = new TreeNode("Versendet");
            TreeNode treeNode5 = new TreeNode("Ausgehende Umlagerungen", new TreeNode[] { treeNode1, treeNode2, treeNode3, treeNode4 });
            TreeNode treeNode6 = new TreeNode("Offen");
            TreeNode treeNode7 = new TreeNode("Nicht versendet");
            TreeNode treeNode8 = new TreeNode("Teilgeliefert");
            TreeNode treeNode9 = new TreeNode("Abgeschlossen");
            TreeNode treeNode10 = new TreeNode("Eingehende Umlagerungen", new TreeNode[] { treeNode6, treeNode7, treeNode8, treeNode9 });
            TreeNode treeNode11 = new TreeNode("Streckenlager-Ware");
            rImageList = new ImageList(components);
            rSplitContainer = new SplitContainer();
            rTreeView = new TreeView();
            rUmlagerungListView = new UmlagerungDataListView();
            ((ISupportInitialize)rSplitContainer).BeginInit();
            rSplitContainer.Panel1.SuspendLayout();
            rSplitContainer.Panel2.SuspendLayout();
            rSplitContainer.SuspendLayout();
            SuspendLayout();
            // 
            // rImageList
            // 
            rImageList.ImageStream = (ImageListStreamer)resources.GetObject("rImageList.ImageStream");
            rImageList.TransparentColor = Color.Transparent;
            rImageList.Images.SetKeyName(0, "Bild00");
            rImageList.Images.SetKeyName(1, "Bild01");
            rImageList.Images.SetKeyName(2, "Bild02");
            rImageList.Images.SetKeyName(3, "Bild03");
            rImageList.Images.SetKeyName(4, "Bild04");
            rImageList.Images.SetKeyName(5, "Bild05");
            rImageList.Images.SetKeyName(6, "Bild06");
            rImageList.Images.SetKeyName(7, "Bild07");
            rImageList.Images.SetKeyName(8, "Bild08");
            rImageList.Images.SetKeyName(9, "Bild09");
            rImageList.Images.SetKeyName(10, "Bild10");
            rImageList.Images.SetKeyName(11, "Bild11");
            rImageList.Images.SetKeyName(12, "Bild12");
            rImageList.Images.SetKeyName(13, "Bild13");
            rImageList.Images.SetKeyName(14, "Bild14");
            rImageList.Images.SetKeyName(15, "Bild15");
            // 
            // rSplitContainer
            // 
            rSplitContainer.Dock = DockStyle.Fill;
            rSplitContainer.FixedPanel = FixedPanel.Panel1;
            rSplitContainer.Location = new Point(0, 0);
            rSplitContainer.Name = "rSplitContainer";
            rSplitContainer.Panel1.Controls.Add(rTreeView);
            rSplitContainer.Panel1MinSize = 200;
            rSplitContainer.Panel2.Controls.Add(rUmlagerungListView);
            rSplitContainer.Size = new Size(867, 570);
            rSplitContainer.SplitterDistance = 200;
            rSplitContainer.TabIndex = 0;
            // 
            // rTreeView
            // 
            rTreeView.Dock = DockStyle.Fill;
            rTreeView.FullRowSelect = true;
            rTreeView.HideSelection = false;
            rTreeView.ImageIndex = 1;
            rTreeView.ImageList = rImageList;
            rTreeView.ItemHeight = 30;
            rTreeView.Location = new Point(0, 0);
            rTreeView.Name = "rTreeView";
            treeNode1.ImageKey = "Bild02";
            treeNode1.Name = "AusgehendeUmlagerungenKomplettLieferbar";
            treeNode1.SelectedImageKey = "Bild02";
            treeNode1.Text = "Komplett lieferbar";
            treeNode2.ImageKey = "Bild03";
            treeNode2.Name = "AusgehendeUmlagerungenTeillieferbar";
            treeNode2.SelectedImageKey = "Bild03";
            treeNode2.Text = "Teillieferbar";
            treeNode3.ImageKey = "Bild04";
            treeNode3.Name = "AusgehendeUmlagerungenNichtLieferbar";
            treeNode3.SelectedImageKey = "Bild04";
            treeNode3.Text = "Nicht lieferbar";
            treeNode4.ImageKey = "Bild05";
            treeNode4.Name = "AusgehendeUmlagerungenVersendet";
            treeNode4.SelectedImageKey = "Bild05";
            treeNode4.Text = "Versendet";
            treeNode5.ImageKey = "Bild00";
            treeNode5.Name = "AusgehendeUmlagerungen";
            treeNode5.SelectedImageKey = "Bild00";
            treeNode5.Text = "Ausgehende Umlagerungen";
            treeNode5.ToolTipText = "Umlagerungen, die aus diesem Lager ausgehen";
            treeNode6.ImageKey = "Bild07";
            treeNode6.Name = "EingehendeUmlagerungenOffen";
            treeNode6.SelectedImageKey = "Bild07";
            treeNode6.Text = "Offen";
            treeNode7.ImageKey = "Bild08";
            treeNode7.Name = "EingehendeUmlagerungenNichtversendet";
            treeNode7.SelectedImageKey = "Bild08";
            treeNode7.Text = "Nicht versendet";
            treeNode8.ImageKey = "Bild09";
            treeNode8.Name = "EingehendeUmlagerungenTeilgeliefert";
            treeNode8.SelectedImageKey = "Bild09";
            treeNode8.Text = "Teilgeliefert";
            treeNode9.ImageKey = "Bild10";
            treeNode9.Name = "EingehendeUmlagerungenAbgeschlossen";
            treeNode9.SelectedImageKey = "Bild10";
            treeNode9.Text = "Abgeschlossen";
            treeNode10.ImageKey = "Bild06";
            treeNode10.Name = "EingehendeUmlagerungen";
            treeNode10.SelectedImageKey = "Bild06";
            treeNode10.Text = "Eingehende Umlagerungen";
            treeNode10.ToolTipText = "Umlagerungen, die in dieses Lager eingehen";
            treeNode11.ImageKey = "Bild11";
            treeNode11.Name = "StreckenlagerWare";
            treeNode11.SelectedImageKey = "Bild11";
            treeNode11.Text = "Streckenlager-Ware";
            rTreeView.Nodes.AddRange(new TreeNode[] { treeNode5, treeNode10, treeNode11 });
            rTreeView.SelectedImageIndex = 1;
            rTreeView.ShowLines = false;
            rTreeView.ShowNodeToolTips = true;
            rTreeView.ShowRootLines = false;
            rTreeView.Size = new Size(200, 570);
            rTreeView.TabIndex = 2;
            rTreeView.AfterSelect += new TreeViewEventHandler(tvMenu_AfterSelect);
            // 
            // rUmlagerungListView
            // 
            rUmlagerungListView.BackColor = Color.Transparent;
            rUmlagerungListView.Dock = DockStyle.Fill;
            rUmlagerungListView.Location = new Point(0, 0);
            rUmlagerungListView.Name = "rUmlagerungListView";
            rUmlagerungListView.Size = new Size(663, 570);
            rUmlagerungListView.TabIndex = 0;
            // 
            // UmlagerungsUebersicht
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(867, 570);
            Controls.Add(rSplitContainer);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "UmlagerungsUebersicht";
            Text = "Umlagerungen";
            rSplitContainer.Panel1.ResumeLayout(false);
            rSplitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)rSplitContainer).EndInit();
            rSplitContainer.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
