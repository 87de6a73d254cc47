/*
 * Shows a fixed tree of purchasing categories, lets callers add nodes for custom queries, reports
 * selection changes, and saves and restores which branches are expanded. The constructor builds
 * the nodes in InitializeComponent, expands them all, and tags each node with an EKKAT that
 * consumers read through Kategorie and CustomListView when SelectionChanged fires.
 * InitializeCustomListViews finds its parent nodes by the Name keys set in InitializeComponent, so
 * it has to run after construction. The Data property turns expansion state into slash-joined Name
 * paths and applies such paths back. Entries for custom nodes are only restored if
 * InitializeCustomListViews has already added those nodes.
 */
namespace melveFen.Forms.Einkaufsverwaltung.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    using melveFen.Classes.CustomQueryOverview;
    using melveFen.Forms.Einkaufsverwaltung.Models;

    using privaNix;

    using lanvaFen.Image;
    using CYLATRO.Framework.Core.Tools.Serialization.Layout;

    /// <summary>
    /// Keeps the control out of the Visual Studio toolbox; it is created in code rather than
    /// dropped onto forms in the designer.
    /// </summary>
    [ToolboxItem(false)]
    public class EinkaufskategorienControl : cylatroUserControl, ILayoutSerializableByData<NodeStatusList>
    {
        /// <summary>
        /// Owns imageList and toolTip, so that Dispose releases them together.
        /// </summary>
        private IContainer components;

        private TreeView kategorienTree;

        /// <summary>
        /// Shared by two kinds of images: the resource images keyed by file names ending in ".png",
        /// and the runtime icons of custom nodes, keyed "Standard{n}" or "Select{n}".
        /// </summary>
        private ImageList imageList;

        private ToolTip toolTip;

        /// <summary>
        /// Requires a selected node. Every built-in and custom node carries an EKKAT tag, and the
        /// cast fails on a node without one.
        /// </summary>
        internal Einkaufskategorie Kategorie
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((EKKAT)this.kategorienTree.SelectedNode.Tag).Kategorie;
            }
        }

        /// <summary>
        /// Null unless the selected node belongs to a custom query.
        /// </summary>
        internal ICustomQueryOverview CustomListView
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Like Kategorie, this needs a node to be selected.
                return ((EKKAT)this.kategorienTree.SelectedNode.Tag).CustomListView;
            }
        }

        /// <summary>
        /// The string indexer searches only the root nodes by Name and gives null for an unknown
        /// key. A null here would clear the selection instead of selecting a node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectFirst()
        {
            // Setting SelectedNode raises AfterSelect and with it SelectionChanged.
            this.kategorienTree.SelectedNode = this.kategorienTree.Nodes[@"Lieferanten"];
        }

        /// <summary>
        /// Adds one node per query whose Gruppe maps to a fixed parent. Each node is tagged with
        /// Einkaufskategorie.CustomListView and the query itself, so CustomListView returns that
        /// query once the node is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeCustomListViews(IList<ICustomQueryOverview> customQueryOverviews)
        {
            // The counter starts at 0 on every call and is shared by all groups, so a query's
            // number reflects its position among all placed queries, not only those in its group.
            var i = 0;

            // Ordering by group and then by Sort fixes the order in which custom nodes are
            // appended below their parent.
            foreach (var s in customQueryOverviews.OrderBy(query => query.Gruppe).ThenBy(query => query.Sort))
            {
                TreeNode parent = null;

                // Each negative group number selects one fixed parent by its Name key. For
                // example, a query with Gruppe -2 ends up below "Einkaufslisten", and a query with
                // Gruppe -4 below the "Bestellungen" root, whose Name is "BestellungenNodeAlle".
                switch (s.Gruppe)
                {
                    case -1:
                        // Passing false limits the search to the root collection, which is enough
                        // for every case except -5.
                        parent = this.kategorienTree.Nodes.Find(@"Lieferanten", false).FirstOrDefault();
                        break;

                    case -2:
                        parent = this.kategorienTree.Nodes.Find(@"Einkaufslisten", false).FirstOrDefault();
                        break;

                    case -3:
                        parent = this.kategorienTree.Nodes.Find(@"Preisanfragen", false).FirstOrDefault();
                        break;

                    case -4:
                        parent = this.kategorienTree.Nodes.Find(@"BestellungenNodeAlle", false).FirstOrDefault();
                        break;

                    case -5:
                        // This node is a child of "BestellungenNodeAlle", not a root node, so
                        // unlike the other cases the search has to include subtrees.
                        parent = this.kategorienTree.Nodes.Find(@"BestellungenNodeRueckstandserinnerungen", true).FirstOrDefault();
                        break;

                    case -6:
                        parent = this.kategorienTree.Nodes.Find(@"EingangsrechnungenNodeAlle", false).FirstOrDefault();
                        break;
                }

                // Groups without a matching case, or whose parent node is missing, are only traced
                // and skipped.
                if (parent == null)
                {
                    Trace.WriteLine($@"Kategorie der Abfrage '{s.Name}' mit der Gruppe '{s.Gruppe} kann keinem Knoten zugeordnet werden");
                    continue;
                }

                // The counter is increased only for queries that are actually placed. That keeps
                // both the node names and the image keys passed to CreateImages unique, e.g.
                // "Lieferanten_CustomQuery_1", then "_2".
                var customNode = new TreeNode
                                     {
                                         Name = $@"{parent.Name}_CustomQuery_{++i}", 
                                         Text = s.Name, 
                                         ToolTipText = s.ToolTip, 
                                         Tag = new EKKAT(Einkaufskategorie.CustomListView, s)
                                     };

                // No selected image is passed, so the selected key equals the standard key. For
                // example, with i = 3 and a decodable icon, both keys are "Standard3".
                this.CreateImages(customNode, s.Icon, null, i);

                // Appended after any existing children, so the fixed children come first and
                // custom nodes follow in Sort order.
                parent.Nodes.Add(customNode);
            }
        }

        /// <summary>
        /// Adds the decoded images to the shared image list under keys made unique by the index. If
        /// there is no selected image, the selected key falls back to the standard key, or to null
        /// when neither image could be created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateImages(TreeNode node, byte[] imageByteArray, byte[] selectedImageByteArray, int index)
        {
            // Stays null when the icon data gives no image. The node then has no ImageKey of its
            // own.
            string imageKey = null;
            var image = ImageHelper.CreateFromImageData(imageByteArray);
            if (image != null)
            {
                imageKey = $@"Standard{index}";
                // The "Standard" prefix keeps these keys apart from the ".png" keys of the
                // resource images.
                this.imageList.Images.Add(imageKey, image);
            }

            node.ImageKey = imageKey;

            var selectedImage = ImageHelper.CreateFromImageData(selectedImageByteArray);
            if (selectedImage != null)
            {
                imageKey = $@"Select{index}";
                this.imageList.Images.Add(imageKey, selectedImage);
            }

            // imageKey still holds the standard key here when no selected image was added.
            node.SelectedImageKey = imageKey;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void kategorienTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Fires for every change, including the one made in code by SelectFirst.
            this.OnSelectionChanged(EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectionChanged(EventArgs e)
        {
            // The handler is copied to a local first, so a subscriber removed between the check
            // and the call cannot cause a null invocation.
            var handler = this.SelectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Subscribers typically read Kategorie and CustomListView in their handler. Both require a
        /// selected node.
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// Yields the node's Name, then each ancestor's Name up to the root.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<string> GetNodePath(TreeNode node)
        {
            // For a custom node below the Rückstandserinnerungen node, this yields
            // "BestellungenNodeRueckstandserinnerungen_CustomQuery_2", then
            // "BestellungenNodeRueckstandserinnerungen", then "BestellungenNodeAlle".
            yield return node.Name;

            if (node.Parent == null)
            {
                yield break;
            }

            // Recursion depth equals the node's depth. In this tree that is at most three levels.
            foreach (var parentPath in this.GetNodePath(node.Parent))
            {
                yield return parentPath;
            }
        }

        /// <summary>
        /// Yields one entry per node in pre-order, so each parent comes before its children. A null
        /// collection yields nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<NodeStatus> GetNodeStatus(TreeNodeCollection nodes)
        {
            // The recursion below passes child collections, which are empty rather than null for
            // leaf nodes. The check matters only for a null argument from a caller.
            if (nodes == null)
            {
                yield break;
            }

            foreach (TreeNode node in nodes)
            {
                // GetNodePath yields the node first and the root last, so it is reversed to get a
                // root-first key, e.g. "BestellungenNodeAlle\BestellungenNodeOffen".
                yield return new NodeStatus { Name = string.Join(@"\", this.GetNodePath(node).Reverse()), Expanded = node.IsExpanded };

                // Descends before moving on to the next sibling, which gives the pre-order
                // sequence.
                foreach (var s in this.GetNodeStatus(node.Nodes))
                {
                    yield return s;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private TreeNode FindNodeByPath(string path)
        {
            // Walks the path one segment at a time from the root collection. Any segment that
            // cannot be found ends the search with null, so a stale or renamed entry is ignored
            // rather than throwing.
            var items = path.Split('\\');
            // Null means "at the root". The first segment is therefore looked up in
            // kategorienTree.Nodes, and each later segment in the children of the previous match.
            TreeNode node = null;

            foreach (var item in items)
            {
                try
                {
                    // The string indexer of a TreeNodeCollection looks the child up by its Name
                    // key; the catch turns any failure during the lookup into "not found".
                    node = node == null ? this.kategorienTree.Nodes[item] : node.Nodes[item];
                }
                catch
                {
                    return null;
                }

                if (node == null)
                {
                    return null;
                }
            }

            return node;
        }

        /// <summary>
        /// Implements the layout serialization contract. The getter records every node, custom ones
        /// included, as a root-first path plus its expanded flag.
        /// </summary>
        public NodeStatusList Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Built from the live tree each time it is read, so it reflects the current
                // expansion state.
                return new NodeStatusList(this.GetNodeStatus(this.kategorienTree.Nodes));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null or empty list leaves the tree as it is, which after construction means
                // fully expanded.
                if (value == null || !value.Any())
                {
                    return;
                }

                // Sorting by name puts a parent's path before its children's paths, because the
                // parent path is a prefix of theirs. Collapse(true) on a parent also collapses its
                // children, and the children's own entries, applied afterwards, can still expand
                // them again.
                foreach (var i in value.OrderBy(v => v.Name))
                {
                    // Returns null for paths saved from custom nodes that do not exist yet. Those
                    // entries are then skipped.
                    var node = this.FindNodeByPath(i.Name);
                    if (node != null)
                    {
                        if (i.Expanded)
                        {
                            // Expands only this node. Its children keep whatever state they had.
                            node.Expand();
                        }
                        else
                        {
                            // Passing true to Collapse leaves the child nodes' own expanded state
                            // as it is.
                            node.Collapse(true);
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Releases the components created by InitializeComponent only on an explicit dispose,
            // not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds six root nodes: Bestellungen with ten children and Eingangsrechnungen with three.
        /// Each node gets a Name key that differs from its display Text, for example
        /// "BestellungenNodeAlle" for "Bestellungen". Node image keys refer to names set on the
        /// image list loaded from resources. The method also wires AfterSelect, which drives
        /// SelectionChanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            var lieferantenNode = new TreeNode("Lieferanten");
            var bestellvorschlaegeNode = new TreeNode("Bestellvorschläge");
            var einkaufslistenNode = new TreeNode("Einkaufslisten");
            var preisanfragenNode = new TreeNode("Preisanfragen");
            var bestellungenOffenNode = new TreeNode("Offen");
            var bestellungenFreigegebenNode = new TreeNode("Freigegeben");
            var bestellungenInBearbeitungNode = new TreeNode("In Bearbeitung");
            var bestellungenTeilgeliefertNode = new TreeNode("Teilgeliefert");
            var bestellungenAbgeschlossenNode = new TreeNode("Abgeschlossen");
            var bestellungenUeberfaelligNode = new TreeNode("Überfällig");
            var bestellungenRueckstandNode = new TreeNode("Rückstandserinnerungen");
            var dropshippingOffenNode = new TreeNode("Dropshipping offen");
            var dropshippingGesendetNode = new TreeNode("Dropshipping gesendet");
            var dropshippingAbgeschlossenNode = new TreeNode("Dropshipping abgeschlossen");
            var bestellungenNode = new TreeNode(
                "Bestellungen",
                new[]
                    {
                        bestellungenOffenNode, bestellungenFreigegebenNode, bestellungenInBearbeitungNode, bestellungenTeilgeliefertNode, bestellungenAbgeschlossenNode,
                        bestellungenUeberfaelligNode, bestellungenRueckstandNode, dropshippingOffenNode, dropshippingGesendetNode, dropshippingAbgeschlossenNode
                    });
            var eingangsrechnungenOffenNode = new TreeNode("Offen");
            var eingangsrechnungenGebuchtNode = new TreeNode("Gebucht");
            var eingangsrechnungenAbgeschlossenNode = new TreeNode("Abgeschlossen");
            var eingangsrechnungenNode = new TreeNode(
                "Eingangsrechnungen",
                new[] { eingangsrechnungenOffenNode, eingangsrechnungenGebuchtNode, eingangsrechnungenAbgeschlossenNode });
            var resources = new ComponentResourceManager(typeof(EinkaufskategorienControl));
            this.kategorienTree = new TreeView();
            this.imageList = new ImageList(this.components);
            this.toolTip = new ToolTip(this.components);
            this.SuspendLayout();

            // kategorienTree
            this.kategorienTree.Dock = DockStyle.Fill;
            this.kategorienTree.HideSelection = false;
            this.kategorienTree.ImageIndex = 0;
            this.kategorienTree.ImageList = this.imageList;
            this.kategorienTree.ItemHeight = 30;
            this.kategorienTree.Location = new Point(0, 0);
            this.kategorienTree.Name = "kategorienTree";
            lieferantenNode.ImageKey = "lieferanten.png";
            lieferantenNode.Name = "Lieferanten";
            lieferantenNode.SelectedImageKey = "lieferanten.png";
            lieferantenNode.Text = "Lieferanten";
            lieferantenNode.ToolTipText = "Übersicht der Lieferanten";
            bestellvorschlaegeNode.ImageKey = "bestellvorschlaege.png";
            bestellvorschlaegeNode.Name = "Bestellvorschlaege";
            bestellvorschlaegeNode.SelectedImageKey = "bestellvorschlaege.png";
            bestellvorschlaegeNode.Text = "Bestellvorschläge";
            bestellvorschlaegeNode.ToolTipText = "Vorschläge für neue Bestellungen";
            einkaufslistenNode.ImageKey = "einkaufslisten.png";
            einkaufslistenNode.Name = "Einkaufslisten";
            einkaufslistenNode.SelectedImageKey = "einkaufslisten.png";
            einkaufslistenNode.Text = "Einkaufslisten";
            einkaufslistenNode.ToolTipText = "Übersicht der Einkaufslisten";
            preisanfragenNode.ImageKey = "preisanfragen.png";
            preisanfragenNode.Name = "Preisanfragen";
            preisanfragenNode.SelectedImageKey = "preisanfragen.png";
            preisanfragenNode.Text = "Preisanfragen";
            preisanfragenNode.ToolTipText = "Übersicht der Preisanfragen";
            bestellungenOffenNode.ImageKey = "offen.png";
            bestellungenOffenNode.Name = "BestellungenNodeOffen";
            bestellungenOffenNode.SelectedImageKey = "offen.png";
            bestellungenOffenNode.Text = "Offen";
            bestellungenOffenNode.ToolTipText = "Offene Bestellungen";
            bestellungenFreigegebenNode.ImageKey = "freigegeben.png";
            bestellungenFreigegebenNode.Name = "BestellungenNodeFreigegeben";
            bestellungenFreigegebenNode.SelectedImageKey = "freigegeben.png";
            bestellungenFreigegebenNode.Text = "Freigegeben";
            bestellungenFreigegebenNode.ToolTipText = "Freigegebene Bestellungen";
            bestellungenInBearbeitungNode.ImageKey = "inbearbeitung.png";
            bestellungenInBearbeitungNode.Name = "BestellungenNodeInBearbeitung";
            bestellungenInBearbeitungNode.SelectedImageKey = "inbearbeitung.png";
            bestellungenInBearbeitungNode.Text = "In Bearbeitung";
            bestellungenInBearbeitungNode.ToolTipText = "Bestellungen in Bearbeitung";
            bestellungenTeilgeliefertNode.ImageKey = "teilgeliefert.png";
            bestellungenTeilgeliefertNode.Name = "BestellungenNodeTeilgeliefert";
            bestellungenTeilgeliefertNode.SelectedImageKey = "teilgeliefert.png";
            bestellungenTeilgeliefertNode.Text = "Teilgeliefert";
            bestellungenTeilgeliefertNode.ToolTipText = "Teilgelieferte Bestellungen";
            bestellungenAbgeschlossenNode.ImageKey = "abgeschlossen.png";
            bestellungenAbgeschlossenNode.Name = "BestellungenNodeAbgeschlossen";
            bestellungenAbgeschlossenNode.SelectedImageKey = "abgeschlossen.png";
            bestellungenAbgeschlossenNode.Text = "Abgeschlossen";
            bestellungenAbgeschlossenNode.ToolTipText = "Abgeschlossene Bestellungen";
            bestellungenUeberfaelligNode.ImageKey = "bestellvorschlaege.png";
            bestellungenUeberfaelligNode.Name = "BestellungenNodeUeberfaellig";
            bestellungenUeberfaelligNode.SelectedImageKey = "bestellvorschlaege.png";
            bestellungenUeberfaelligNode.Text = "Überfällig";
            bestellungenUeberfaelligNode.ToolTipText = "Überfällige Bestellungen";
            bestellungenRueckstandNode.ImageKey = "rueckstandserinnerungen.png";
            bestellungenRueckstandNode.Name = "BestellungenNodeRueckstandserinnerungen";
            bestellungenRueckstandNode.SelectedImageKey = "rueckstandserinnerungen.png";
            bestellungenRueckstandNode.Text = "Rückstandserinnerungen";
            bestellungenRueckstandNode.ToolTipText = "Bestellungen mit Rückstandserinnerung";
            dropshippingOffenNode.ImageKey = "dropshippingoffen.png";
            dropshippingOffenNode.Name = "BestellungenNodeDropshippingOffen";
            dropshippingOffenNode.SelectedImageKey = "dropshippingoffen.png";
            dropshippingOffenNode.Text = "Dropshipping offen";
            dropshippingOffenNode.ToolTipText = "Offene Dropshipping-Bestellungen";
            dropshippingGesendetNode.ImageKey = "dropshippinggesendet.png";
            dropshippingGesendetNode.Name = "BestellungenNodeDropshippingGesendet";
            dropshippingGesendetNode.SelectedImageKey = "dropshippinggesendet.png";
            dropshippingGesendetNode.Text = "Dropshipping gesendet";
            dropshippingGesendetNode.ToolTipText = "Gesendete Dropshipping-Bestellungen";
            dropshippingAbgeschlossenNode.ImageKey = "dropshippingabgeschlossen.png";
            dropshippingAbgeschlossenNode.Name = "BestellungenNodeDropshippingAbgeschlossen";
            dropshippingAbgeschlossenNode.SelectedImageKey = "dropshippingabgeschlossen.png";
            dropshippingAbgeschlossenNode.Text = "Dropshipping abgeschlossen";
            dropshippingAbgeschlossenNode.ToolTipText = "Abgeschlossene Dropshipping-Bestellungen";
            bestellungenNode.ImageKey = "bestellungen.png";
            bestellungenNode.Name = "BestellungenNodeAlle";
            bestellungenNode.SelectedImageKey = "bestellungen.png";
            bestellungenNode.Text = "Bestellungen";
            bestellungenNode.ToolTipText = "Alle Bestellungen";
            eingangsrechnungenOffenNode.ImageKey = "offen.png";
            eingangsrechnungenOffenNode.Name = "EingangsrechnungenNodeOffen";
            eingangsrechnungenOffenNode.SelectedImageKey = "offen.png";
            eingangsrechnungenOffenNode.Text = "Offen";
            eingangsrechnungenOffenNode.ToolTipText = "Offene Eingangsrechnungen";
            eingangsrechnungenGebuchtNode.ImageKey = "gebucht.png";
            eingangsrechnungenGebuchtNode.Name = "EingangsrechnungenNodeGebucht";
            eingangsrechnungenGebuchtNode.SelectedImageKey = "gebucht.png";
            eingangsrechnungenGebuchtNode.Text = "Gebucht";
            eingangsrechnungenGebuchtNode.ToolTipText = "Gebuchte Eingangsrechnungen";
            eingangsrechnungenAbgeschlossenNode.ImageKey = "abgeschlossen.png";
            eingangsrechnungenAbgeschlossenNode.Name = "EingangsrechnungenNodeAbgeschlossen";
            eingangsrechnungenAbgeschlossenNode.SelectedImageKey = "abgeschlossen.png";
            eingangsrechnungenAbgeschlossenNode.Text = "Abgeschlossen";
            eingangsrechnungenAbgeschlossenNode.ToolTipText = "Abgeschlossene Eingangsrechnungen";
            eingangsrechnungenNode.ImageKey = "eingangsrechnungen.png";
            eingangsrechnungenNode.Name = "EingangsrechnungenNodeAlle";
            eingangsrechnungenNode.SelectedImageKey = "eingangsrechnungen.png";
            eingangsrechnungenNode.Text = "Eingangsrechnungen";
            eingangsrechnungenNode.ToolTipText = "Alle Eingangsrechnungen";
            this.kategorienTree.Nodes.AddRange(
                new[] { lieferantenNode, bestellvorschlaegeNode, einkaufslistenNode, preisanfragenNode, bestellungenNode, eingangsrechnungenNode });
            this.kategorienTree.SelectedImageIndex = 0;
            this.kategorienTree.ShowLines = false;
            this.kategorienTree.ShowNodeToolTips = true;
            this.kategorienTree.ShowRootLines = false;
            this.kategorienTree.Size = new Size(222, 496);
            this.kategorienTree.TabIndex = 1;
            this.kategorienTree.AfterSelect += this.kategorienTree_AfterSelect;

            // imageList
            this.imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "abgeschlossen.png");
            this.imageList.Images.SetKeyName(1, "bestellungen.png");
            this.imageList.Images.SetKeyName(2, "bestellvorschlaege.png");
            this.imageList.Images.SetKeyName(3, "dropshippingabgeschlossen.png");
            this.imageList.Images.SetKeyName(4, "dropshippinggesendet.png");
            this.imageList.Images.SetKeyName(5, "dropshippingoffen.png");
            this.imageList.Images.SetKeyName(6, "eingangsrechnungen.png");
            this.imageList.Images.SetKeyName(7, "einkaufslisten.png");
            this.imageList.Images.SetKeyName(8, "freigegeben.png");
            this.imageList.Images.SetKeyName(9, "gebucht.png");
            this.imageList.Images.SetKeyName(10, "inbearbeitung.png");
            this.imageList.Images.SetKeyName(11, "lieferanten.png");
            this.imageList.Images.SetKeyName(12, "offen.png");
            this.imageList.Images.SetKeyName(13, "preisanfragen.png");
            this.imageList.Images.SetKeyName(14, "rueckstandserinnerungen.png");
            this.imageList.Images.SetKeyName(15, "teilgeliefert.png");

            // EinkaufskategorienControl
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.kategorienTree);
            this.Name = "EinkaufskategorienControl";
            this.Size = new Size(222, 496);
            this.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EinkaufskategorienControl()
        {
            // Has to come first, because the tag assignments below look up the nodes it creates.
            this.InitializeComponent();

            // Every branch starts expanded; a saved state applied later through Data can collapse
            // branches again.
            this.kategorienTree.ExpandAll();

            // Root
            this.kategorienTree.Nodes["Lieferanten"].Tag = new EKKAT(Einkaufskategorie.Lieferanten);
            // The tags are looked up by the Name keys assigned in InitializeComponent, so renaming
            // a node there requires the same change here and in the group mapping of
            // InitializeCustomListViews.
            this.kategorienTree.Nodes["Bestellvorschlaege"].Tag = new EKKAT(Einkaufskategorie.Bestellvorschlaege);
            this.kategorienTree.Nodes["Einkaufslisten"].Tag = new EKKAT(Einkaufskategorie.Einkaufsliste);
            this.kategorienTree.Nodes["Preisanfragen"].Tag = new EKKAT(Einkaufskategorie.Preisanfragen);

            // Child nodes are found through their parent's collection, because the indexer on
            // kategorienTree.Nodes searches only the root level.
            var bestellungenNode = this.kategorienTree.Nodes["BestellungenNodeAlle"];
            bestellungenNode.Tag = new EKKAT(Einkaufskategorie.BestellungenAlle);

            // Bestellungen
            bestellungenNode.Nodes["BestellungenNodeOffen"].Tag = new EKKAT(Einkaufskategorie.BestellungenOffen);
            bestellungenNode.Nodes["BestellungenNodeFreigegeben"].Tag = new EKKAT(Einkaufskategorie.BestellungenFreigegeben);
            bestellungenNode.Nodes["BestellungenNodeInBearbeitung"].Tag = new EKKAT(Einkaufskategorie.BestellungenInBearbeitung);
            bestellungenNode.Nodes["BestellungenNodeTeilgeliefert"].Tag = new EKKAT(Einkaufskategorie.BestellungenTeilgeliefert);
            bestellungenNode.Nodes["BestellungenNodeAbgeschlossen"].Tag = new EKKAT(Einkaufskategorie.BestellungenAbgeschlossen);
            bestellungenNode.Nodes["BestellungenNodeUeberfaellig"].Tag = new EKKAT(Einkaufskategorie.BestellungenUeberfaellig);
            // The custom-query group -5 later attaches nodes below this child. That is why
            // InitializeCustomListViews searches subtrees for it.
            bestellungenNode.Nodes["BestellungenNodeRueckstandserinnerungen"].Tag = new EKKAT(Einkaufskategorie.BestellungenRueckstandserinnerungen);
            bestellungenNode.Nodes["BestellungenNodeDropshippingOffen"].Tag = new EKKAT(Einkaufskategorie.BestellungenDropshippingOffen);
            bestellungenNode.Nodes["BestellungenNodeDropshippingGesendet"].Tag = new EKKAT(Einkaufskategorie.BestellungenDropshippingGesendet);
            bestellungenNode.Nodes["BestellungenNodeDropshippingAbgeschlossen"].Tag = new EKKAT(Einkaufskategorie.BestellungenDropshippingAbgeschlossen);

            // Eingangsrechnungen
            var eingangsRechnungenNode = this.kategorienTree.Nodes["EingangsrechnungenNodeAlle"];
            // The root node itself gets a category of its own, separate from its three children.
            eingangsRechnungenNode.Tag = new EKKAT(Einkaufskategorie.EingangsrechnungenAlle);
            eingangsRechnungenNode.Nodes["EingangsrechnungenNodeOffen"].Tag = new EKKAT(Einkaufskategorie.EingangsrechnungenOffen);
            eingangsRechnungenNode.Nodes["EingangsrechnungenNodeGebucht"].Tag = new EKKAT(Einkaufskategorie.EingangsrechnungenGebucht);
            eingangsRechnungenNode.Nodes["EingangsrechnungenNodeAbgeschlossen"].Tag = new EKKAT(Einkaufskategorie.EingangsrechnungenAbgeschlossen);
        }

        /// <summary>
        /// Tag payload of each node: the category, plus the query for custom nodes. The query is
        /// null for the fixed nodes.
        /// </summary>
        private struct EKKAT
        {
            /// <summary>
            /// Set only in the constructor. Every node carries the category here, custom nodes
            /// included.
            /// </summary>
            private readonly Einkaufskategorie kategorie;

            private readonly ICustomQueryOverview customListView;

            public Einkaufskategorie Kategorie
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.kategorie;
                }
            }

            public ICustomQueryOverview CustomListView
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.customListView;
                }
            }

            /// <summary>
            /// Omitting the query gives the form used for the fixed nodes.
            /// InitializeCustomListViews passes both values.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EKKAT(Einkaufskategorie kategorie, ICustomQueryOverview customListView = null)
            {
                this.kategorie = kategorie;
                this.customListView = customListView;
            }
        }
    }
}
