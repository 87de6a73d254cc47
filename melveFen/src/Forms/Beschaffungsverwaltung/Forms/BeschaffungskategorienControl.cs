/*
 * Shows the purchasing categories as a navigation tree and tells the host which category is
 * selected. InitializeComponent builds the fixed nodes. The constructor then fills the icon list,
 * expands the tree, tags each node by its Name with a BeschaffungKategorieInternal and applies the
 * localized texts; Kategorie and CustomListView read that tag from the selected node.
 * InitializeCustomListViews adds child nodes for custom query overviews under the matching group
 * nodes. Each change of selection is forwarded as SelectionChanged, and Data saves and restores
 * which nodes are expanded as dot-joined paths of node names.
 */
using melveFen.Classes.CustomQueryOverview;
using melveFen.Forms.Beschaffungsverwaltung.Models;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using melveFen.Properties;
using privaNix;
using lanvaFen.Image;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Wawi.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Beschaffungsverwaltung.Forms
{
    [ToolboxItem(false)]
    public class BeschaffungskategorienControl : cylatroUserControl, ILayoutSerializableByData<NodeStatusList>, ILocalizable
    {
        /// <summary>
        /// The value kept in every node's Tag. The two selection properties unbox it, so each node
        /// that can be selected needs one.
        /// </summary>
        private struct BeschaffungKategorieInternal
        {
            /// <summary>
            /// Fixed category nodes leave customListView null. Only InitializeCustomListViews
            /// passes a query, together with Beschaffungskategorie.CustomListView.
            /// </summary>
            public BeschaffungKategorieInternal(Beschaffungskategorie kategorie, ICustomQueryOverview customListView = null)
            {
                Kategorie = kategorie;
                CustomListView = customListView;
            }

            public Beschaffungskategorie Kategorie { get; }

            public ICustomQueryOverview CustomListView { get; }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView tvMenu;
        private System.Windows.Forms.ImageList tvIcons;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// These public node fields are the same objects that InitializeComponent adds to tvMenu.
        /// InitializeLocalizations sets their Text and ToolTipText through them.
        /// </summary>
        public System.Windows.Forms.TreeNode TreeNodeLieferant;
        public System.Windows.Forms.TreeNode TreeNodeBestellvorschläge;
        public System.Windows.Forms.TreeNode TreeNodeEinkaufsliste;
        public System.Windows.Forms.TreeNode TreeNodePreisanfragen;
        public System.Windows.Forms.TreeNode TreeNodeOffen;
        public System.Windows.Forms.TreeNode TreeNodeFreigegeben;
        public System.Windows.Forms.TreeNode TreeNodeInBearbeitung;
        public System.Windows.Forms.TreeNode TreeNodeTeilgeliefert;
        public System.Windows.Forms.TreeNode TreeNodeAbgeschlossen;
        public System.Windows.Forms.TreeNode TreeNodeUeberfaellig;
        public System.Windows.Forms.TreeNode TreeNodeRueckstandserinnerung;
        public System.Windows.Forms.TreeNode TreeNodeDropshippingOffen;
        public System.Windows.Forms.TreeNode TreeNodeDropshippingGesendet;
        public System.Windows.Forms.TreeNode TreeNodeDropshippingAbgeschlossen;
        public System.Windows.Forms.TreeNode TreeNodeEingangsrechnungOffen;
        public System.Windows.Forms.TreeNode TreeNodeGebucht;
        public System.Windows.Forms.TreeNode TreeNodeAbgeschlossenEingangsrechnung;
        public System.Windows.Forms.TreeNode TreeNodeEingangsrechnungen;
        public System.Windows.Forms.TreeNode TreeNodeBestellungen;

        /// <summary>
        /// Needs a selected node whose Tag holds a BeschaffungKategorieInternal. Without a
        /// selection, SelectedNode is null and the access throws, so callers should read this only
        /// after SelectFirst or a SelectionChanged event.
        /// </summary>
        internal Beschaffungskategorie Kategorie => ((BeschaffungKategorieInternal)tvMenu.SelectedNode.Tag).Kategorie;

        /// <summary>
        /// Null for every fixed category node. It is set only on nodes that
        /// InitializeCustomListViews created.
        /// </summary>
        internal ICustomQueryOverview CustomListView => ((BeschaffungKategorieInternal)tvMenu.SelectedNode.Tag).CustomListView;

        /// <summary>
        /// The order of steps matters. The nodes and their Name keys must exist before the string
        /// lookups below, and the icons must be in tvIcons for the ImageKey values to show.
        /// InitializeLocalizations runs last so that the resource texts replace the texts set in
        /// the designer code.
        /// </summary>
        public BeschaffungskategorienControl()
        {
            InitializeComponent();
            InitializetvIcons();
            this.tvMenu.ExpandAll();

            // The string indexer finds a node by its Name, only within the collection it is called
            // on. If a key were renamed in InitializeComponent, it would return null and this
            // assignment would throw.
            this.tvMenu.Nodes["tnLieferanten"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.Lieferanten);
            this.tvMenu.Nodes["tnBestellvorschlaege"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.Bestellvorschlaege);
            this.tvMenu.Nodes["tnEinkaufsliste"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.Einkaufsliste);
            this.tvMenu.Nodes["tnPreisanfragen"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.Preisanfragen);

            #region Bestellungen
            this.tvMenu.Nodes["tnBestellungenAlle"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.BestellungenAlle);
            // The child nodes are reached through their parent's Nodes collection, because the
            // top-level collection does not search deeper levels.
            this.tvMenu.Nodes["tnBestellungenAlle"].Nodes["tnBestellungenOffen"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.BestellungenOffen);
            this.tvMenu.Nodes["tnBestellungenAlle"].Nodes["tnBestellungenFreigegeben"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.BestellungenFreigegeben);
            this.tvMenu.Nodes["tnBestellungenAlle"].Nodes["tnBestellungenInBearbeitung"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.BestellungenInBearbeitung);
            this.tvMenu.Nodes["tnBestellungenAlle"].Nodes["tnBestellungenTeilgeliefert"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.BestellungenTeilgeliefert);
            this.tvMenu.Nodes["tnBestellungenAlle"].Nodes["tnBestellungenAbgeschlossen"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.BestellungenAbgeschlossen);
            this.tvMenu.Nodes["tnBestellungenAlle"].Nodes["tnBestellungenUeberfaellig"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.BestellungenUeberfaellig);
            this.tvMenu.Nodes["tnBestellungenAlle"].Nodes["tnBestellungenRueckstandserinnerungen"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.BestellungenRueckstandserinnerungen);
            this.tvMenu.Nodes["tnBestellungenAlle"].Nodes["tnBestellungenDropshippingOffen"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.BestellungenDropshippingOffen);
            this.tvMenu.Nodes["tnBestellungenAlle"].Nodes["tnBestellungenDropshippingGesendet"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.BestellungenDropshippingGesendet);
            this.tvMenu.Nodes["tnBestellungenAlle"].Nodes["tnBestellungenDropshippingAbgeschlossen"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.BestellungenDropshippingAbgeschlossen);
            #endregion

            #region Eingangsrechnungen
            this.tvMenu.Nodes["tnEingangsrechnungenAlle"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.EingangsrechnungenAlle);
            this.tvMenu.Nodes["tnEingangsrechnungenAlle"].Nodes["tnEingangsrechnungenOffen"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.EingangsrechnungenOffen);
            this.tvMenu.Nodes["tnEingangsrechnungenAlle"].Nodes["tnEingangsrechnungenGebucht"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.EingangsrechnungenGebucht);
            this.tvMenu.Nodes["tnEingangsrechnungenAlle"].Nodes["tnEingangsrechnungenAbgeschlossen"].Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.EingangsrechnungenAbgeschlossen);
            #endregion
            this.InitializeLocalizations();
        }

        /// <summary>
        /// Selecting a different node raises AfterSelect, and through it SelectionChanged, so the
        /// host receives the first category as if the user had clicked it.
        /// </summary>
        public void SelectFirst()
        {
            this.tvMenu.SelectedNode = this.tvMenu.Nodes["tnLieferanten"];
        }

        /// <summary>
        /// Sorting by Gruppe and then by Sort makes the custom nodes under each parent appear in
        /// Sort order, after the fixed children. The index counts only the queries that were
        /// placed, so names and icon keys stay unique within one call. For example, two Lieferanten
        /// queries with Sort 2 and 1 become tnLieferantenCustomListView_1 for Sort 1 and
        /// tnLieferantenCustomListView_2 for Sort 2.
        /// </summary>
        public void InitializeCustomListViews(IList<ICustomQueryOverview> customQueryOverviews)
        {
            var index = 0;

            foreach (var query in customQueryOverviews.OrderBy(query => query.Gruppe).ThenBy(query => query.Sort))
            {
                TreeNode parentTreeNode = null;
                // Gruppe is an int, so each CustomQueryOverviewGroup value is cast for the
                // comparison. A group without a case here, such as one for order suggestions,
                // keeps parentTreeNode null.
                switch (query.Gruppe)
                {
                    case (int)CustomQueryOverviewGroup.Lieferanten:
                        // A searchAllChildren value of false limits Find to the top-level nodes,
                        // which is where this parent lives.
                        parentTreeNode = tvMenu.Nodes.Find("tnLieferanten", false).FirstOrDefault();
                        break;
                    case (int)CustomQueryOverviewGroup.Einkaufsliste:
                        parentTreeNode = tvMenu.Nodes.Find("tnEinkaufsliste", false).FirstOrDefault();
                        break;
                    case (int)CustomQueryOverviewGroup.Preisanfragen:
                        parentTreeNode = tvMenu.Nodes.Find("tnPreisanfragen", false).FirstOrDefault();
                        break;
                    case (int)CustomQueryOverviewGroup.Bestellungen:
                        parentTreeNode = tvMenu.Nodes.Find("tnBestellungenAlle", false).FirstOrDefault();
                        break;
                    case (int)CustomQueryOverviewGroup.Rueckstandserinnerungen:
                        // A search of all children is needed here, because the backorder reminder
                        // node is a child of tnBestellungenAlle and not a top-level node.
                        parentTreeNode = tvMenu.Nodes.Find("tnBestellungenRueckstandserinnerungen", true).FirstOrDefault();
                        break;
                    case (int)CustomQueryOverviewGroup.Eingangsrechnungen:
                        parentTreeNode = tvMenu.Nodes.Find("tnEingangsrechnungenAlle", false).FirstOrDefault();
                        break;
                }

                // Queries whose group has no matching node are traced and skipped without using up
                // an index number.
                if (parentTreeNode == null)
                {
                    Trace.WriteLine($"CustomQuery \"{query.Name}\": Gruppe \"{query.Gruppe}\" konnte im Bereich Einkauf keinem Übersichtsknoten zugeordnet werden.");
                    continue;
                }

                // The Name joins the parent's name and the running index. Because GetNodeStatus
                // builds the saved paths from Names, the restored expansion of custom nodes
                // depends on the same queries loading in the same order.
                var customListViewNode = new TreeNode
                {
                    Name = $"{parentTreeNode.Name}CustomListView_{++index}",
                    Text = query.Name,
                    ToolTipText = query.ToolTip,
                    Tag = new BeschaffungKategorieInternal(Beschaffungskategorie.CustomListView, query)
                };

                // Only a normal icon is passed, so LoadTreeViewIcons makes the selected icon fall
                // back to the same key.
                LoadTreeViewIcons(customListViewNode, query.Icon, null, index);
                parentTreeNode.Nodes.Add(customListViewNode);
            }
        }

        /// <summary>
        /// Registers the decoded images in tvIcons under keys built from id and points the node at
        /// them. If the normal image yields nothing, ImageKey is set to null. If the selected image
        /// yields nothing, imagekey still holds the normal key (or null), so SelectedImageKey
        /// reuses it. Example: id 3 with only normal data gives both keys as CustomListViewIcon_3.
        /// </summary>
        private void LoadTreeViewIcons(TreeNode treeNode, byte[] imageData, byte[] selectedImageData, int id)
        {
            string imagekey = null;
            var icon = ImageHelper.CreateFromImageData(imageData);
            if (icon is not null)
            {
                imagekey = $"CustomListViewIcon_{id}";
                tvIcons.Images.Add(imagekey, icon);
            }

            treeNode.ImageKey = imagekey;

            var selectedIcon = ImageHelper.CreateFromImageData(selectedImageData);
            if (selectedIcon is not null)
            {
                imagekey = $"CustomListViewIconSelected_{id}";
                tvIcons.Images.Add(imagekey, selectedIcon);
            }

            treeNode.SelectedImageKey = imagekey;
        }

        /// <summary>
        /// Wired to tvMenu.AfterSelect in InitializeComponent. It fires for selections made by the
        /// user and by code alike.
        /// </summary>
        private void tvMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.OnSelectionChanged(EventArgs.Empty);
        }

        private void OnSelectionChanged(EventArgs args)
        {
            // With no subscriber attached, the null-conditional call does nothing.
            this.SelectionChanged?.Invoke(this, args);
        }

        public event EventHandler SelectionChanged;

        /// <summary>
        /// Yields the node's own Name first and then each ancestor's Name, from the leaf up to the
        /// root. For tnBestellungenOffen it yields tnBestellungenOffen and then tnBestellungenAlle.
        /// </summary>
        private IEnumerable<string> GetNodeNamePath(TreeNode node)
        {
            yield return node.Name;

            if (node.Parent != null)
                foreach (var v in this.GetNodeNamePath(node.Parent))
                    yield return v;
        }

        /// <summary>
        /// Walks the tree depth-first and yields each parent before its children, together with
        /// whether it is expanded. The reversed name path is joined with dots, for example
        /// "tnBestellungenAlle.tnBestellungenOffen". GetNode splits on '.', so node Names must not
        /// contain dots. A null collection yields nothing.
        /// </summary>
        public IEnumerable<NodeStatus> GetNodeStatus(TreeNodeCollection nodes)
        {
            if (nodes == null)
                yield break;

            foreach (TreeNode node in nodes)
            {
                yield return new NodeStatus
                {
                    Name = string.Join(".", this.GetNodeNamePath(node).Reverse()),
                    Expanded = node.IsExpanded
                };

                foreach (var n in this.GetNodeStatus(node.Nodes))
                    yield return n;
            }
        }

        /// <summary>
        /// Follows the dot-separated path from the top-level nodes down, one Nodes collection per
        /// segment. Any missing segment, or any exception from the indexer, ends the walk with
        /// null. Callers therefore skip saved entries whose nodes no longer exist, such as custom
        /// nodes that are not loaded yet.
        /// </summary>
        private TreeNode GetNode(string name)
        {
            var segments = name.Split('.');

            TreeNode node = null;
            foreach (var segment in segments)
            {
                try
                {
                    node = node == null ? this.tvMenu.Nodes[segment] : node.Nodes[segment];
                }
                catch
                {
                    return null;
                }
                if (node == null) return null;
            }

            return node;
        }

        /// <summary>
        /// Hidden keeps the designer from writing this runtime state into generated code. The
        /// getter returns a snapshot of every node's expansion state.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NodeStatusList Data
        {
            get => new NodeStatusList(this.GetNodeStatus(this.tvMenu.Nodes));
            set
            {
                // A null or empty list leaves the current expansion as it is, which is fully
                // expanded right after construction.
                if (value == null || !value.Any())
                    return;

                // Sorting by Name puts each parent's path before its descendants, because a prefix
                // sorts first. Each parent's Collapse(true), which also collapses its descendants,
                // therefore runs before their own saved states are applied.
                foreach (var nodeStatus in value.OrderBy(v => v.Name))
                {
                    var node = this.GetNode(nodeStatus.Name);
                    if (node == null) continue;

                    if (nodeStatus.Expanded)
                        node.Expand();
                    else
                        node.Collapse(true);
                }
            }
        }

        /// <summary>
        /// Reapplies the resource texts and tooltips to the fixed nodes only; custom nodes keep
        /// their query texts. The order nodes and the invoice nodes share the same Offen and
        /// Abgeschlossen resource strings.
        /// </summary>
        public void InitializeLocalizations()
        {
            TreeNodeLieferant.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Lieferanten;
            TreeNodeBestellvorschläge.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Bestellvorschläge;
            TreeNodeEinkaufsliste.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Einkaufsliste;
            TreeNodePreisanfragen.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Preisanfragen;
            TreeNodeBestellungen.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Bestellungen;
            TreeNodeOffen.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Offen;
            TreeNodeFreigegeben.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Freigegeben;
            TreeNodeInBearbeitung.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_In_Bearbeitung;
            TreeNodeTeilgeliefert.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Teilgeliefert;
            TreeNodeAbgeschlossen.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Abgeschlossen;
            TreeNodeUeberfaellig.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Überfällig;
            TreeNodeRueckstandserinnerung.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Rückstandserinnerung;
            TreeNodeDropshippingOffen.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Dropshipping__Offen_;
            TreeNodeDropshippingGesendet.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Dropshipping__Gesendet_;
            TreeNodeDropshippingAbgeschlossen.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Dropshipping__Abgeschlossen_;
            TreeNodeEingangsrechnungOffen.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Offen;
            TreeNodeGebucht.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Gebucht;
            TreeNodeAbgeschlossenEingangsrechnung.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Abgeschlossen;
            TreeNodeEingangsrechnungen.Text = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Eingangsrechnungen;

            TreeNodeLieferant.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Hier_können_Sie_Ihre_Lieferanten_editieren;
            TreeNodeBestellvorschläge.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Bestellvorschläge__um_Sie_bei_Ihren_Einkäufen_zu_unterstützen;
            TreeNodeEinkaufsliste.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Ihre_Einkaufsliste_zum_Einkauf_bei_Ihren_Lieferanten;
            TreeNodePreisanfragen.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Preisanfragen__die_Sie_Ihren_Lieferanten_gesendet_haben;
            TreeNodeOffen.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Offene_Bestellungen;
            TreeNodeFreigegeben.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Freigegebene_Bestellungen;
            TreeNodeInBearbeitung.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Bestellungen_in_Bearbeitung;
            TreeNodeTeilgeliefert.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Teilgelieferte_Bestellungen;
            TreeNodeAbgeschlossen.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Abgeschlossene_Bestellungen;
            TreeNodeUeberfaellig.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Überfällige_Bestellungen;
            TreeNodeRueckstandserinnerung.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Bestellungen__zu_denen_Sie_eine_Rückstandserinnerung_senden_können;
            TreeNodeDropshippingOffen.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Offene_Dropshippingbestellungen;
            TreeNodeDropshippingGesendet.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Gesendete_Dropshippingbestellungen;
            TreeNodeDropshippingAbgeschlossen.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Abgeschlossene_Dropshippingbestellungen;
            TreeNodeBestellungen.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Bestellungen_bei_Ihren_Lieferanten;
            TreeNodeEingangsrechnungOffen.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Offene_Eingangsrechnungen;
            TreeNodeGebucht.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Gebuchte_Eingangsrechnungen;
            TreeNodeAbgeschlossenEingangsrechnung.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Abgeschlossene_Eingangsrechnungen;
            TreeNodeEingangsrechnungen.ToolTipText = EinkaufResources.BeschaffungskategorienControl_InitializeLocalizations_Rechnungen_Ihrer_Lieferanten;
        }

        /// <summary>
        /// The string keys added here must match the ImageKey and SelectedImageKey values assigned
        /// in InitializeComponent, or those nodes show no matching icon. The size and colour depth
        /// are set before any image is added.
        /// </summary>
        private void InitializetvIcons()
        {
            if (!DesignMode)
            {
                this.tvIcons.ImageSize = new System.Drawing.Size(20, 20);
                this.tvIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
                this.tvIcons.Images.Add("Abgeschlossen.png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_0)));
                this.tvIcons.Images.Add("Bestellungen.png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_1)));
                this.tvIcons.Images.Add("Bestellvorschläge.png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_2)));
                this.tvIcons.Images.Add("Dropshipping (Abgeschlossen).png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_3)));
                this.tvIcons.Images.Add("Dropshipping (Gesendet).png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_4)));
                this.tvIcons.Images.Add("Dropshipping (Offen).png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_5)));
                this.tvIcons.Images.Add("Eingangsrechnungen.png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_6)));
                this.tvIcons.Images.Add("Einkaufsliste.png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_7)));
                this.tvIcons.Images.Add("Freigegeben.png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_8)));
                this.tvIcons.Images.Add("Gebucht.png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_9)));
                this.tvIcons.Images.Add("In Bearbeitung.png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_10)));
                this.tvIcons.Images.Add("Lieferanten.png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_11)));
                this.tvIcons.Images.Add("Offen.png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_12)));
                this.tvIcons.Images.Add("Preisanfragen.png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_13)));
                this.tvIcons.Images.Add("Rückstandserinnerungen.png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_14)));
                this.tvIcons.Images.Add("Teilgeliefert.png", ((System.Drawing.Image)(Resources.BeschaffungskategorienControl_tvIcons_15)));
            }
        }

        /// <summary>
        /// components owns tvIcons and toolTip1, because both were constructed with this container,
        /// so disposing it releases them along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child nodes before their parents, because the TreeNode constructor that
        /// takes a children array needs them to exist. The Name values set here are the keys that
        /// the constructor, InitializeCustomListViews and the saved Data paths rely on. The German
        /// texts set here are later replaced by InitializeLocalizations.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TreeNodeLieferant = new System.Windows.Forms.TreeNode("Lieferanten");
            this.TreeNodeBestellvorschläge = new System.Windows.Forms.TreeNode("Bestellvorschläge");
            this.TreeNodeEinkaufsliste = new System.Windows.Forms.TreeNode("Einkaufsliste");
            this.TreeNodePreisanfragen = new System.Windows.Forms.TreeNode("Preisanfragen");
            this.TreeNodeOffen = new System.Windows.Forms.TreeNode("Offen");
            this.TreeNodeFreigegeben = new System.Windows.Forms.TreeNode("Freigegeben");
            this.TreeNodeInBearbeitung = new System.Windows.Forms.TreeNode("In Bearbeitung");
            this.TreeNodeTeilgeliefert = new System.Windows.Forms.TreeNode("Teilgeliefert");
            this.TreeNodeAbgeschlossen = new System.Windows.Forms.TreeNode("Abgeschlossen");
            this.TreeNodeUeberfaellig = new System.Windows.Forms.TreeNode("Überfällig");
            this.TreeNodeRueckstandserinnerung = new System.Windows.Forms.TreeNode("Rückstandserinnerungen");
            this.TreeNodeDropshippingOffen = new System.Windows.Forms.TreeNode("Dropshipping (Offen)");
            this.TreeNodeDropshippingGesendet = new System.Windows.Forms.TreeNode("Dropshipping (Gesendet)");
            this.TreeNodeDropshippingAbgeschlossen = new System.Windows.Forms.TreeNode("Dropshipping (Abgeschlossen)");
            this.TreeNodeBestellungen = new System.Windows.Forms.TreeNode("Bestellungen", new System.Windows.Forms.TreeNode[] {
                this.TreeNodeOffen,
                this.TreeNodeFreigegeben,
                this.TreeNodeInBearbeitung,
                this.TreeNodeTeilgeliefert,
                this.TreeNodeAbgeschlossen,
                this.TreeNodeUeberfaellig,
                this.TreeNodeRueckstandserinnerung,
                this.TreeNodeDropshippingOffen,
                this.TreeNodeDropshippingGesendet,
                this.TreeNodeDropshippingAbgeschlossen});
            this.TreeNodeEingangsrechnungOffen = new System.Windows.Forms.TreeNode("Offen");
            this.TreeNodeGebucht = new System.Windows.Forms.TreeNode("Gebucht");
            this.TreeNodeAbgeschlossenEingangsrechnung = new System.Windows.Forms.TreeNode("Abgeschlossen");
            this.TreeNodeEingangsrechnungen = new System.Windows.Forms.TreeNode("Eingangsrechnungen", new System.Windows.Forms.TreeNode[] {
                this.TreeNodeEingangsrechnungOffen,
                this.TreeNodeGebucht,
                this.TreeNodeAbgeschlossenEingangsrechnung});
            this.tvMenu = new System.Windows.Forms.TreeView();
            this.tvIcons = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // tvMenu
            // 
            this.tvMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMenu.HideSelection = false;
            this.tvMenu.ImageIndex = 0;
            this.tvMenu.ImageList = this.tvIcons;
            this.tvMenu.ItemHeight = 30;
            this.tvMenu.Location = new System.Drawing.Point(0, 0);
            this.tvMenu.Name = "tvMenu";
            this.TreeNodeLieferant.ImageKey = "Lieferanten.png";
            this.TreeNodeLieferant.Name = "tnLieferanten";
            this.TreeNodeLieferant.SelectedImageKey = "Lieferanten.png";
            this.TreeNodeLieferant.Text = "Lieferanten";
            this.TreeNodeLieferant.ToolTipText = "Hier können Sie Ihre Lieferanten editieren";
            this.TreeNodeBestellvorschläge.ImageKey = "Bestellvorschläge.png";
            this.TreeNodeBestellvorschläge.Name = "tnBestellvorschlaege";
            this.TreeNodeBestellvorschläge.SelectedImageKey = "Bestellvorschläge.png";
            this.TreeNodeBestellvorschläge.Text = "Bestellvorschläge";
            this.TreeNodeBestellvorschläge.ToolTipText = "Bestellvorschläge, um Sie bei Ihren Einkäufen zu unterstützen";
            this.TreeNodeEinkaufsliste.ImageKey = "Einkaufsliste.png";
            this.TreeNodeEinkaufsliste.Name = "tnEinkaufsliste";
            this.TreeNodeEinkaufsliste.SelectedImageKey = "Einkaufsliste.png";
            this.TreeNodeEinkaufsliste.Text = "Einkaufsliste";
            this.TreeNodeEinkaufsliste.ToolTipText = "Ihre Einkaufsliste zum Einkauf bei Ihren Lieferanten";
            this.TreeNodePreisanfragen.ImageKey = "Preisanfragen.png";
            this.TreeNodePreisanfragen.Name = "tnPreisanfragen";
            this.TreeNodePreisanfragen.SelectedImageKey = "Preisanfragen.png";
            this.TreeNodePreisanfragen.Text = "Preisanfragen";
            this.TreeNodePreisanfragen.ToolTipText = "Preisanfragen, die Sie Ihren Lieferanten gesendet haben";
            this.TreeNodeOffen.ImageKey = "Offen.png";
            this.TreeNodeOffen.Name = "tnBestellungenOffen";
            this.TreeNodeOffen.SelectedImageKey = "Offen.png";
            this.TreeNodeOffen.Text = "Offen";
            this.TreeNodeOffen.ToolTipText = "Offene Bestellungen";
            this.TreeNodeFreigegeben.ImageKey = "Freigegeben.png";
            this.TreeNodeFreigegeben.Name = "tnBestellungenFreigegeben";
            this.TreeNodeFreigegeben.SelectedImageKey = "Freigegeben.png";
            this.TreeNodeFreigegeben.Text = "Freigegeben";
            this.TreeNodeFreigegeben.ToolTipText = "Freigegebene Bestellungen";
            this.TreeNodeInBearbeitung.ImageKey = "In Bearbeitung.png";
            this.TreeNodeInBearbeitung.Name = "tnBestellungenInBearbeitung";
            this.TreeNodeInBearbeitung.SelectedImageKey = "In Bearbeitung.png";
            this.TreeNodeInBearbeitung.Text = "In Bearbeitung";
            this.TreeNodeInBearbeitung.ToolTipText = "Bestellungen in Bearbeitung";
            this.TreeNodeTeilgeliefert.ImageKey = "Teilgeliefert.png";
            this.TreeNodeTeilgeliefert.Name = "tnBestellungenTeilgeliefert";
            this.TreeNodeTeilgeliefert.SelectedImageKey = "Teilgeliefert.png";
            this.TreeNodeTeilgeliefert.Text = "Teilgeliefert";
            this.TreeNodeTeilgeliefert.ToolTipText = "Teilgelieferte Bestellungen";
            this.TreeNodeAbgeschlossen.ImageKey = "Abgeschlossen.png";
            this.TreeNodeAbgeschlossen.Name = "tnBestellungenAbgeschlossen";
            this.TreeNodeAbgeschlossen.SelectedImageKey = "Abgeschlossen.png";
            this.TreeNodeAbgeschlossen.Text = "Abgeschlossen";
            this.TreeNodeAbgeschlossen.ToolTipText = "Abgeschlossene Bestellungen";
            this.TreeNodeUeberfaellig.ImageKey = "Bestellvorschläge.png";
            this.TreeNodeUeberfaellig.Name = "tnBestellungenUeberfaellig";
            this.TreeNodeUeberfaellig.SelectedImageKey = "Bestellvorschläge.png";
            this.TreeNodeUeberfaellig.Text = "Überfällig";
            this.TreeNodeUeberfaellig.ToolTipText = "Überfällige Bestellungen";
            this.TreeNodeRueckstandserinnerung.ImageKey = "Rückstandserinnerungen.png";
            this.TreeNodeRueckstandserinnerung.Name = "tnBestellungenRueckstandserinnerungen";
            this.TreeNodeRueckstandserinnerung.SelectedImageKey = "Rückstandserinnerungen.png";
            this.TreeNodeRueckstandserinnerung.Text = "Rückstandserinnerungen";
            this.TreeNodeRueckstandserinnerung.ToolTipText = "Bestellungen, zu denen Sie eine Rückstandserinnerung senden können";
            this.TreeNodeDropshippingOffen.ImageKey = "Dropshipping (Offen).png";
            this.TreeNodeDropshippingOffen.Name = "tnBestellungenDropshippingOffen";
            this.TreeNodeDropshippingOffen.SelectedImageKey = "Dropshipping (Offen).png";
            this.TreeNodeDropshippingOffen.Text = "Dropshipping (Offen)";
            this.TreeNodeDropshippingOffen.ToolTipText = "Offene Dropshippingbestellungen";
            this.TreeNodeDropshippingGesendet.ImageKey = "Dropshipping (Gesendet).png";
            this.TreeNodeDropshippingGesendet.Name = "tnBestellungenDropshippingGesendet";
            this.TreeNodeDropshippingGesendet.SelectedImageKey = "Dropshipping (Gesendet).png";
            this.TreeNodeDropshippingGesendet.Text = "Dropshipping (Gesendet)";
            this.TreeNodeDropshippingGesendet.ToolTipText = "Gesendete Dropshippingbestellungen";
            this.TreeNodeDropshippingAbgeschlossen.ImageKey = "Dropshipping (Abgeschlossen).png";
            this.TreeNodeDropshippingAbgeschlossen.Name = "tnBestellungenDropshippingAbgeschlossen";
            this.TreeNodeDropshippingAbgeschlossen.SelectedImageKey = "Dropshipping (Abgeschlossen).png";
            this.TreeNodeDropshippingAbgeschlossen.Text = "Dropshipping (Abgeschlossen)";
            this.TreeNodeDropshippingAbgeschlossen.ToolTipText = "Abgeschlossene Dropshippingbestellungen";
            this.TreeNodeBestellungen.ImageKey = "Bestellungen.png";
            this.TreeNodeBestellungen.Name = "tnBestellungenAlle";
            this.TreeNodeBestellungen.SelectedImageKey = "Bestellungen.png";
            this.TreeNodeBestellungen.Text = "Bestellungen";
            this.TreeNodeBestellungen.ToolTipText = "Bestellungen bei Ihren Lieferanten";
            this.TreeNodeEingangsrechnungOffen.ImageKey = "Offen.png";
            this.TreeNodeEingangsrechnungOffen.Name = "tnEingangsrechnungenOffen";
            this.TreeNodeEingangsrechnungOffen.SelectedImageKey = "Offen.png";
            this.TreeNodeEingangsrechnungOffen.Text = "Offen";
            this.TreeNodeEingangsrechnungOffen.ToolTipText = "Offene Eingangsrechnungen";
            this.TreeNodeGebucht.ImageKey = "Gebucht.png";
            this.TreeNodeGebucht.Name = "tnEingangsrechnungenGebucht";
            this.TreeNodeGebucht.SelectedImageKey = "Gebucht.png";
            this.TreeNodeGebucht.Text = "Gebucht";
            this.TreeNodeGebucht.ToolTipText = "Gebuchte Eingangsrechnungen";
            this.TreeNodeAbgeschlossenEingangsrechnung.ImageKey = "Abgeschlossen.png";
            this.TreeNodeAbgeschlossenEingangsrechnung.Name = "tnEingangsrechnungenAbgeschlossen";
            this.TreeNodeAbgeschlossenEingangsrechnung.SelectedImageKey = "Abgeschlossen.png";
            this.TreeNodeAbgeschlossenEingangsrechnung.Text = "Abgeschlossen";
            this.TreeNodeAbgeschlossenEingangsrechnung.ToolTipText = "Abgeschlossene Eingangsrechnungen";
            this.TreeNodeEingangsrechnungen.ImageKey = "Eingangsrechnungen.png";
            this.TreeNodeEingangsrechnungen.Name = "tnEingangsrechnungenAlle";
            this.TreeNodeEingangsrechnungen.SelectedImageKey = "Eingangsrechnungen.png";
            this.TreeNodeEingangsrechnungen.Text = "Eingangsrechnungen";
            this.TreeNodeEingangsrechnungen.ToolTipText = "Rechnungen Ihrer Lieferanten";
            this.tvMenu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                this.TreeNodeLieferant,
                this.TreeNodeBestellvorschläge,
                this.TreeNodeEinkaufsliste,
                this.TreeNodePreisanfragen,
                this.TreeNodeBestellungen,
                this.TreeNodeEingangsrechnungen});
            this.tvMenu.SelectedImageIndex = 0;
            this.tvMenu.ShowLines = false;
            this.tvMenu.ShowNodeToolTips = true;
            this.tvMenu.ShowRootLines = false;
            this.tvMenu.Size = new System.Drawing.Size(222, 496);
            this.tvMenu.TabIndex = 1;
            this.tvMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMenu_AfterSelect);
            // 
            // tvIcons
            // 
            this.tvIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // BeschaffungskategorienControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvMenu);
            this.Name = "BeschaffungskategorienControl";
            this.Size = new System.Drawing.Size(222, 496);
            this.ResumeLayout(false);
        }
    }
}
