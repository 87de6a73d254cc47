/*
 * Shows template sets in a tree under their set types and keeps that tree in step with a bound
 * list. Setting DataSource subscribes to the list's ListChanged and calls RefreshData. RefreshData
 * adds nodes for new sets beneath the node of their type, refreshes labels, removes nodes whose
 * set has left the list, and then moves the selection. Each selection change passes the current
 * set or type node to four element actions, which the binder wires to buttons and menu items, and
 * raises SelectedItemChanged. The selection can be saved and restored as a mode and id pair for
 * layout saving, and set nodes can be renamed in place.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Shared.Extensions;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Forms.Binder;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

/// <summary>
/// Node tags hold the state. Type nodes carry a Vorlagensettyp, or its
/// VorlagenverwaltungTreeNodeVorlagenset once TreeNodeVorlagensets is set, and set nodes carry a
/// VorlagenverwaltungVorlagenset. Every property and action reads from those tags.
/// </summary>
[ToolboxItem(false)]
internal sealed class
    VorlagenverwaltungVorlagensetsListControl : cylatroUserControl, IUserControl<VorlagenverwaltungVorlagensetsListControl,
        VorlagenverwaltungVorlagensetList>, ILayoutSerializableByData<VorlagenverwaltungVorlagensetsListControl.SerializationData>, IBindableControl<IVorlagensettyp>
{
    /// <summary>
    /// Applies only to a selected type node whose name is not in Vorlagensettyp.VorlagensetBelege
    /// and whose allowed template types include both Global and SMarty, because HasFlag on the
    /// combined value needs every bit. For an empty list, the null name from FirstOrDefault reaches
    /// Contains first, and item.Any() then makes the result false.
    /// </summary>
    private readonly ElementAction<IList<VorlagenverwaltungTreeNodeVorlagenset>>
        _actionAddGlobal
            = ActionFactory.ForSingleArgument<VorlagenverwaltungTreeNodeVorlagenset>(item => !Vorlagensettyp.VorlagensetBelege.Select(vorlagenset => vorlagenset).Contains(item.FirstOrDefault()?.Name) &&
                item.Any() && item.First().Vorlagensettyp.ErlaubteVorlagentypen.HasFlag(
                    Vorlagentypen.Global | Vorlagentypen.SMarty));

    /// <summary>
    /// Uses the same name check as _actionAddGlobal but skips the flag test.
    /// </summary>
    private readonly ElementAction<IList<VorlagenverwaltungTreeNodeVorlagenset>> _actionAddSingle
            = ActionFactory.ForSingleArgument<VorlagenverwaltungTreeNodeVorlagenset>(item => !Vorlagensettyp.VorlagensetBelege.Select(vorlagenset => vorlagenset).Contains(item.FirstOrDefault()?.Name));

    private readonly ElementAction<IList<VorlagenverwaltungVorlagenset>>
        _actionAsDefault = ActionFactory.ForSingleArgument<VorlagenverwaltungVorlagenset>();

    private readonly ElementAction<IList<VorlagenverwaltungVorlagenset>> _actionDelete
        = ActionFactory.Delete<VorlagenverwaltungVorlagenset>();

    /// <summary>
    /// Assigned through TreeNodeVorlagensets and null until then, despite the non-nullable type.
    /// </summary>
    private VorlagenverwaltungTreeNodeVorlagensetList _treeNodeVorlagensets = null!;

    public VorlagenverwaltungVorlagensetsListControl()
    {
        InitializeComponent();
        InitializeTreeView();

        tvVorlagensets.AfterSelect += tvVorlagensets_AfterSelect;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public VorlagenverwaltungVorlagensetList DataSource
    {
        get => this.GetDataSource();
        set
        {
            // Unsubscribing from the old list first stops changes to a replaced list from
            // refreshing this tree.
            if (DataSource is not null)
                DataSource.ListChanged -= DataSourceOnListChanged;

            this.SetDataSource(value);

            if (DataSource is not null)
            {
                // Removing before adding keeps a single subscription when the same list is
                // assigned again.
                DataSource.ListChanged -= DataSourceOnListChanged;
                DataSource.ListChanged += DataSourceOnListChanged;
            }

            // A null list is treated as empty here, so every set node is removed.
            RefreshData();
            tvVorlagensets.ExpandAll();
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public VorlagenverwaltungTreeNodeVorlagensetList TreeNodeVorlagensets
    {
        get => _treeNodeVorlagensets;
        set
        {
            _treeNodeVorlagensets = value;
            // Hook typelist
            foreach (var treeNode in GetAllNodes().Where(node => node.Tag is Vorlagensettyp))
            {
                // Replaces each Vorlagensettyp tag with the entry of value that has the same
                // Vorlagensettyp Id, or with null when none matches. FindNode still finds these
                // nodes as parents because it also compares the wrapped Vorlagensettyp.
                treeNode.Tag = value.FirstOrDefault(item =>
                    item.Vorlagensettyp.Id == ((Vorlagensettyp)treeNode.Tag!).Id);
            }
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<IList<VorlagenverwaltungTreeNodeVorlagenset>> ActionAddGlobal => _actionAddGlobal;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<IList<VorlagenverwaltungTreeNodeVorlagenset>> ActionAddSingle => _actionAddSingle;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<IList<VorlagenverwaltungVorlagenset>> ActionAsDefault => _actionAsDefault;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<IList<VorlagenverwaltungVorlagenset>> ActionDelete => _actionDelete;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public VorlagenverwaltungVorlagenset? SelectedItem
    {
        get => tvVorlagensets.SelectedNode?.Tag as VorlagenverwaltungVorlagenset;
        // Selects the first node whose tag equals value; if no node matches, the selection is
        // cleared as it is for null. The two properties below work the same way for their tag
        // types.
        set => tvVorlagensets.SelectedNode = value is null
            ? null
            : GetAllNodes().FirstOrDefault(node => Equals(value, node.Tag));
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Vorlagensettyp? SelectedVorlagensettyp
    {
        get => tvVorlagensets.SelectedNode?.Tag as Vorlagensettyp;
        set => tvVorlagensets.SelectedNode = value is null
            ? null
            : GetAllNodes().FirstOrDefault(node => Equals(value, node.Tag));
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public VorlagenverwaltungTreeNodeVorlagenset? SelectedTreeNodeVorlagenset
    {
        get => tvVorlagensets.SelectedNode?.Tag as VorlagenverwaltungTreeNodeVorlagenset;
        set => tvVorlagensets.SelectedNode = value is null
            ? null
            : GetAllNodes().FirstOrDefault(node => Equals(value, node.Tag));
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    SerializationData ILayoutSerializableByData<SerializationData>.Data
    {
        get
        {
            // Mode 1 marks a type node, 2 a set node and 0 anything else, with Id 0. A type node
            // whose tag was replaced by a VorlagenverwaltungTreeNodeVorlagenset also falls into
            // mode 0.
            var mode = 0;
            var id = 0;

            switch (tvVorlagensets.SelectedNode?.Tag)
            {
                case Vorlagensettyp typ:
                    mode = 1;
                    id = typ.Id;
                    break;
                case VorlagenverwaltungVorlagenset vorlagenset:
                    mode = 2;
                    id = vorlagenset.Id;
                    break;
            }

            return new SerializationData
            {
                Mode = mode,
                Id = id
            };
        }
        set
        {
            // A null value leaves the current selection as it is.
            if (value is null) return;

            switch (value.Mode)
            {
                // When no node matches the stored id, the first root node is selected instead, as
                // in the default branch for mode 0 or unknown modes.
                case 1:
                    tvVorlagensets.SelectedNode = GetAllNodes()
                                                      .FirstOrDefault(node => node.Tag is Vorlagensettyp typ && typ.Id == value.Id) ??
                                                  tvVorlagensets.Nodes.Cast<TreeNode>()
                                                      .FirstOrDefault();
                    break;
                case 2:
                    tvVorlagensets.SelectedNode = GetAllNodes()
                                                      .FirstOrDefault(node =>
                                                          node.Tag is VorlagenverwaltungVorlagenset vorlagenset &&
                                                          vorlagenset.Id == value.Id) ??
                                                  tvVorlagensets.Nodes.Cast<TreeNode>()
                                                      .FirstOrDefault();
                    break;
                default:
                    tvVorlagensets.SelectedNode = tvVorlagensets.Nodes.Cast<TreeNode>()
                        .FirstOrDefault();
                    break;
            }
        }
    }

    IVorlagensettyp? IBindableControl<IVorlagensettyp>.Value
    {
        get
        {
            // A selected set comes first; otherwise the type wrapper is returned, or null when a
            // plain type node or nothing is selected.
            if (SelectedItem is not null)
                return SelectedItem;

            return SelectedTreeNodeVorlagenset;
        }
        set
        {
            // A set is applied only while no type wrapper is selected, so binding a set does not
            // move the selection off a selected type. A wrapper value always selects its node.
            if (value is VorlagenverwaltungVorlagenset vorlagenset && SelectedTreeNodeVorlagenset is null)
            {
                SelectedItem = vorlagenset;
            }

            if (value is VorlagenverwaltungTreeNodeVorlagenset treeNodeVorlagenset)
            {
                SelectedTreeNodeVorlagenset = treeNodeVorlagenset;
            }
        }
    }

    /// <summary>
    /// Binding listens to the same event that the selection handler raises.
    /// </summary>
    event EventHandler<EventArgs>? IBindableControl.ValueChanged
    {
        add => SelectedItemChanged += value;
        remove => SelectedItemChanged -= value;
    }

    /// <summary>
    /// Recurses through Children so the whole type hierarchy below typ becomes nested nodes; a null
    /// or empty Children list gives a leaf.
    /// </summary>
    private static TreeNode BuildNode(Vorlagensettyp typ)
    {
        var node = new TreeNode(typ.Name)
        {
            Tag = typ
        };
        if (typ.Children is not null && typ.Children.Any())
        {
            node.Nodes.AddRange(typ.Children.Select(BuildNode)
                                    .ToArray());
        }

        return node;
    }

    private static TreeNode BuildNode(VorlagenverwaltungVorlagenset vorlagenset)
    {
        var node = new TreeNode(vorlagenset.Name)
        {
            Tag = vorlagenset
        };

        FixupNodeName(node);

        return node;
    }

    /// <summary>
    /// Default sets get a marker suffix, so a default set named Rechnung shows as "Rechnung (*)".
    /// Nodes with any other tag keep their text.
    /// </summary>
    private static void FixupNodeName(TreeNode node)
    {
        if (node.Tag is VorlagenverwaltungVorlagenset vorlagenset)
        {
            node.Text = vorlagenset.IstStandard
                ? $"{vorlagenset.Name} (*)"
                : vorlagenset.Name;
        }
    }

    /// <summary>
    /// Each action is bound to a button and a context menu item, so both follow the action's state.
    /// For the add actions, the "buttons" are items of the split button's menu.
    /// </summary>
    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        var binder = this.GetBinder();

        binder.Bind(_actionAddSingle, tsmiAddSingle, btnAddSingle);
        binder.Bind(_actionAddGlobal, btnAddGlobal, tsmiAddGlobal);

        binder.Bind(_actionAsDefault, btnAsDefault, tsmiAsDefault);
        binder.Bind(_actionDelete, btnDelete, tsmiDelete);
    }

    public event EventHandler<EventArgs>? SelectedItemChanged;

    private void OnSelectedItemChanged()
        => SelectedItemChanged?.Invoke(this, EventArgs.Empty);

    /// <summary>
    /// List changes pass through InvokeIfRequired before RefreshData touches the tree.
    /// </summary>
    private void DataSourceOnListChanged(object? sender, ListChangedEventArgs listChangedEventArgs) =>
        this.InvokeIfRequired(RefreshData);

    private void InitializeTreeView()
    {
        // Guards against building the type tree twice; the root type node and all its descendants
        // are added in one call.
        if (tvVorlagensets.Nodes.Count > 0) return;
        tvVorlagensets.Nodes.Add(BuildNode(Vorlagensettyp.Root));
    }

    private void RefreshData()
    {
        // A null DataSource is treated as an empty list, which removes every set node.
        IList<VorlagenverwaltungVorlagenset> vorlagensets = DataSource ?? (IList<VorlagenverwaltungVorlagenset>)EmptyVorlagenset;
        var addedNode = null as TreeNode;
        var lastRemovedNode = null as TreeNode;
        var lastRemovedParent = null as TreeNode;

        foreach (var vorlagenset in vorlagensets)
        {
            var node = FindNode(vorlagenset);
            if (node is null)
            {
                // The null-forgiving operator assumes the set's type is somewhere in the tree.
                // When several sets are new, the last one built ends up selected.
                var parentNode = FindNode(vorlagenset.Vorlagensettyp)!;
                addedNode = BuildNode(vorlagenset);
                parentNode.Nodes.Add(addedNode);
                parentNode.ExpandAll();
            }
            else
            {
                // Existing nodes only get their label refreshed, for example to add or drop the
                // default marker.
                FixupNodeName(node);
            }
        }

        // ToList collects the matches first, because GetAllNodes is lazy, and removing nodes while
        // it walks the tree would change the collections being enumerated.
        foreach (var node in GetAllNodes().Where(node =>
                     node.Tag is VorlagenverwaltungVorlagenset vorlagenset && !vorlagensets.Contains(vorlagenset))
                     .ToList())
        {
            lastRemovedParent = node.Parent;
            node.Remove();
            lastRemovedNode = node;
        }

        // An addition takes priority over removals when choosing the new selection.
        if (addedNode is not null)
        {
            tvVorlagensets.SelectedNode = addedNode;
        }
        else if (lastRemovedNode is not null && lastRemovedParent is not null)
        {
            // First try to get the first child node
            // Otherwise: Get the node next or previous  to the removed node from its parent
            var nodeToSelect = lastRemovedParent.Nodes.Cast<TreeNode>()
                                   .FirstOrDefault() ??
                               GetAllNodes()
                                   .FirstOrDefault(
                                       parentNode => parentNode == lastRemovedParent);

            // Example: deleting the only set under a type leaves that parent empty, so
            // FirstOrDefault gives null and the parent node itself is found through GetAllNodes
            // and selected.
            tvVorlagensets.SelectedNode = nodeToSelect;
        }
    }

    /// <summary>
    /// Compares node tags with Equals and also unwraps VorlagenverwaltungTreeNodeVorlagenset tags,
    /// so a Vorlagensettyp still finds its node after TreeNodeVorlagensets has replaced the tag.
    /// Returns the first match in pre-order, or null.
    /// </summary>
    private TreeNode? FindNode(object tag)
        => GetAllNodes()
            .FirstOrDefault(node =>
                Equals(node.Tag, tag) ||
                (node.Tag is VorlagenverwaltungTreeNodeVorlagenset treeNodeVorlagenset &&
                    Equals(treeNodeVorlagenset.Vorlagensettyp, tag)));

    /// <summary>
    /// Walks every root node and its subtree depth first, parent before children, lazily on each
    /// enumeration.
    /// </summary>
    private IEnumerable<TreeNode> GetAllNodes() => tvVorlagensets.Nodes.Cast<TreeNode>()
        .SelectMany(GetAllNodes);

    private IEnumerable<TreeNode> GetAllNodes(TreeNode node) => Enumerable.Concat(
        node.Yield(),
        node.Nodes.Cast<TreeNode>()
            .SelectMany(GetAllNodes));

    #region Events

    /// <summary>
    /// The set actions get a one-element list only for a set node, and the add actions only for a
    /// type wrapper node; any other selection gives them empty arrays. SelectedItemChanged is
    /// raised last, after every action has its new element.
    /// </summary>
    private void tvVorlagensets_AfterSelect(object? sender, TreeViewEventArgs e)
    {
        var selectedNode = tvVorlagensets.SelectedNode;
        var selectedItem = selectedNode?.Tag as VorlagenverwaltungVorlagenset;
        var selectedItems = selectedItem is not null ? [selectedItem] : EmptyVorlagenset;

        var selectedType = selectedNode?.Tag as VorlagenverwaltungTreeNodeVorlagenset;
        var selectedTypes = selectedType is not null ? [selectedType] : EmptyTreeNodeVorlagenset;

        _actionAsDefault.Element = selectedItems;
        _actionDelete.Element = selectedItems;

        Trace.WriteLine($"SelectedType: {selectedTypes.FirstOrDefault()?.Name}");
        _actionAddGlobal.Element = selectedTypes;
        _actionAddSingle.Element = selectedTypes;

        OnSelectedItemChanged();
    }

    private void tvVorlagensets_AfterLabelEdit(object? sender, NodeLabelEditEventArgs e)
    {
        // Label editing is switched off again once an edit ends, so only a requested rename edits.
        tvVorlagensets.LabelEdit = false;

        // A null label means the edit ended without a change to the text.
        if (e.Label is null) return;

        if (e.Node.Tag is not VorlagenverwaltungVorlagenset vorlagenset)
        {
            // Only set nodes may be renamed; edits on type nodes are rolled back.
            e.CancelEdit = true;
            return;
        }

        var oldName = vorlagenset.Name;

        // An unchanged name is accepted without touching the set.
        if (string.Equals(oldName, e.Label))
        {
            e.Node.EndEdit(false);
            return;
        }

        var exceptionThrown = false;
        try
        {
            vorlagenset.Name = e.Label;
            // The setter may reject a name by throwing or by storing a different value; both count
            // as failure.
            exceptionThrown = !string.Equals(vorlagenset.Name, e.Label);
        }

        catch
        {
            exceptionThrown = true;
        }

        if (exceptionThrown)
        {
            // On failure, the old name is restored, the label reverts, and a beep signals the
            // rejection.
            vorlagenset.Name = oldName;
            e.CancelEdit = true;
            e.Node.EndEdit(true);
            SystemSounds.Beep.Play();
            return;
        }

        e.Node.EndEdit(false);
    }

    private void tvFormulare_MouseDoubleClick(object? sender, MouseEventArgs e)
    {
        // GetNodeAt returns null outside any node, which clears the selection; renaming starts
        // only on a set node.
        tvVorlagensets.SelectedNode = tvVorlagensets.GetNodeAt(e.X, e.Y);
        if (tvVorlagensets.SelectedNode?.Tag is VorlagenverwaltungVorlagenset)
        {
            RenameSelectedNode();
        }
    }

    /// <summary>
    /// Shared by the rename button and the context menu's rename item.
    /// </summary>
    private void btnRename_Click(object? sender, EventArgs e)
    {
        if (tvVorlagensets.SelectedNode?.Tag is not VorlagenverwaltungVorlagenset) return;
        RenameSelectedNode();
    }

    private void RenameSelectedNode()
    {
        // LabelEdit must be on before BeginEdit, because TreeNode.BeginEdit throws otherwise.
        // Callers have already checked that a set node is selected, so SelectedNode is not null
        // here.
        tvVorlagensets.LabelEdit = true;
        if (!tvVorlagensets.SelectedNode.IsEditing)
        {
            tvVorlagensets.SelectedNode.BeginEdit();
        }
    }

    #endregion

    #region Designer

    private IContainer? components;
    private TableLayoutPanel tlpVorlagen;
    private TreeView tvVorlagensets;
    private FlowLayoutPanel flpVorlagenButtons;
    private Button btnDelete;
    private Button btnAsDefault;
    private Button btnRename;
    private ContextMenuStrip cmsTvVorlagen;
    private ToolStripMenuItem tsmiAdd;
    private ToolStripMenuItem tsmiRename;
    private ToolStripMenuItem tsmiDelete;
    private ToolStripMenuItem tsmiAsDefault;
    private SplitButton sbtnAdd;
    private ContextMenuStrip cmsAddVorlagenset;
    private ToolStripMenuItem btnAddGlobal;
    private ToolStripMenuItem btnAddSingle;
    private ToolStripMenuItem tsmiAddGlobal;
    private ToolStripMenuItem tsmiAddSingle;

    /// <summary>
    /// Disposing components also releases the context menus and split button created with it in
    /// InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the tree above a row of buttons. btnAddGlobal and btnAddSingle are menu items in
    /// the split button's drop-down, while tsmiAddGlobal and tsmiAddSingle sit under the context
    /// menu's add entry. Only rename gets click handlers here; the other commands are attached in
    /// InitializeBinding.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(VorlagenverwaltungVorlagensetsListControl));
        tlpVorlagen = new TableLayoutPanel();
        tvVorlagensets = new TreeView();
        cmsTvVorlagen = new ContextMenuStrip(components);
        tsmiAdd = new ToolStripMenuItem();
        tsmiAddGlobal = new ToolStripMenuItem();
        tsmiAddSingle = new ToolStripMenuItem();
        tsmiRename = new ToolStripMenuItem();
        tsmiDelete = new ToolStripMenuItem();
        tsmiAsDefault = new ToolStripMenuItem();
        flpVorlagenButtons = new FlowLayoutPanel();
        sbtnAdd = new SplitButton(components);
        cmsAddVorlagenset = new ContextMenuStrip(components);
        btnAddGlobal = new ToolStripMenuItem();
        btnAddSingle = new ToolStripMenuItem();
        btnDelete = new Button();
        btnAsDefault = new Button();
        btnRename = new Button();
        tlpVorlagen.SuspendLayout();
        cmsTvVorlagen.SuspendLayout();
        flpVorlagenButtons.SuspendLayout();
        cmsAddVorlagenset.SuspendLayout();
        SuspendLayout();

        // tlpVorlagen
        resources.ApplyResources(tlpVorlagen, "tlpVorlagen");
        tlpVorlagen.Controls.Add(tvVorlagensets, 0, 0);
        tlpVorlagen.Controls.Add(flpVorlagenButtons, 0, 1);
        tlpVorlagen.Name = "tlpVorlagen";

        // tvVorlagensets
        resources.ApplyResources(tvVorlagensets, "tvVorlagensets");
        tvVorlagensets.ContextMenuStrip = cmsTvVorlagen;
        tvVorlagensets.FullRowSelect = true;
        tvVorlagensets.HideSelection = false;
        tvVorlagensets.Name = "tvVorlagensets";
        tvVorlagensets.AfterLabelEdit += tvVorlagensets_AfterLabelEdit;
        tvVorlagensets.MouseDoubleClick += tvFormulare_MouseDoubleClick;

        // cmsTvVorlagen
        resources.ApplyResources(cmsTvVorlagen, "cmsTvVorlagen");
        cmsTvVorlagen.Items.AddRange(new ToolStripItem[] { tsmiAdd, tsmiRename, tsmiDelete, tsmiAsDefault });
        cmsTvVorlagen.Name = "cmsTvVorlagen";

        // tsmiAdd
        resources.ApplyResources(tsmiAdd, "tsmiAdd");
        tsmiAdd.DropDownItems.AddRange(new ToolStripItem[] { tsmiAddGlobal, tsmiAddSingle });
        tsmiAdd.Name = "tsmiAdd";

        // tsmiAddGlobal
        resources.ApplyResources(tsmiAddGlobal, "tsmiAddGlobal");
        tsmiAddGlobal.Name = "tsmiAddGlobal";

        // tsmiAddSingle
        resources.ApplyResources(tsmiAddSingle, "tsmiAddSingle");
        tsmiAddSingle.Name = "tsmiAddSingle";

        // tsmiRename
        resources.ApplyResources(tsmiRename, "tsmiRename");
        tsmiRename.Name = "tsmiRename";
        tsmiRename.Click += btnRename_Click;

        // tsmiDelete
        resources.ApplyResources(tsmiDelete, "tsmiDelete");
        tsmiDelete.Name = "tsmiDelete";

        // tsmiAsDefault
        resources.ApplyResources(tsmiAsDefault, "tsmiAsDefault");
        tsmiAsDefault.Name = "tsmiAsDefault";

        // flpVorlagenButtons
        resources.ApplyResources(flpVorlagenButtons, "flpVorlagenButtons");
        flpVorlagenButtons.Controls.Add(sbtnAdd);
        flpVorlagenButtons.Controls.Add(btnDelete);
        flpVorlagenButtons.Controls.Add(btnAsDefault);
        flpVorlagenButtons.Controls.Add(btnRename);
        flpVorlagenButtons.Name = "flpVorlagenButtons";

        // sbtnAdd
        resources.ApplyResources(sbtnAdd, "sbtnAdd");
        sbtnAdd.ContextMenuStrip = cmsAddVorlagenset;
        sbtnAdd.Name = "sbtnAdd";
        sbtnAdd.SplitMenuStrip = cmsAddVorlagenset;
        sbtnAdd.UseVisualStyleBackColor = true;

        // cmsAddVorlagenset
        resources.ApplyResources(cmsAddVorlagenset, "cmsAddVorlagenset");
        cmsAddVorlagenset.Items.AddRange(new ToolStripItem[] { btnAddGlobal, btnAddSingle });
        cmsAddVorlagenset.Name = "cmsAddVorlagenset";

        // btnAddGlobal
        resources.ApplyResources(btnAddGlobal, "btnAddGlobal");
        btnAddGlobal.Name = "btnAddGlobal";

        // btnAddSingle
        resources.ApplyResources(btnAddSingle, "btnAddSingle");
        btnAddSingle.Name = "btnAddSingle";

        // btnDelete
        resources.ApplyResources(btnDelete, "btnDelete");
        btnDelete.Name = "btnDelete";
        btnDelete.UseVisualStyleBackColor = true;

        // btnAsDefault
        resources.ApplyResources(btnAsDefault, "btnAsDefault");
        btnAsDefault.Name = "btnAsDefault";
        btnAsDefault.UseVisualStyleBackColor = true;

        // btnRename
        resources.ApplyResources(btnRename, "btnRename");
        btnRename.Name = "btnRename";
        btnRename.UseVisualStyleBackColor = true;
        btnRename.Click += btnRename_Click;

        // VorlagenverwaltungVorlagensetsListControl
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tlpVorlagen);
        Name = "VorlagenverwaltungVorlagensetsListControl";
        tlpVorlagen.ResumeLayout(false);
        tlpVorlagen.PerformLayout();
        cmsTvVorlagen.ResumeLayout(false);
        flpVorlagenButtons.ResumeLayout(false);
        flpVorlagenButtons.PerformLayout();
        cmsAddVorlagenset.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    /// <summary>
    /// Shared empty arrays stand for nothing selected or a missing DataSource, without allocating a
    /// new array each time.
    /// </summary>
    private static readonly VorlagenverwaltungVorlagenset[] EmptyVorlagenset = [];
    private static readonly VorlagenverwaltungTreeNodeVorlagenset[] EmptyTreeNodeVorlagenset = [];

    /// <summary>
    /// Holds the saved selection for layout data: Mode is 0 for none, 1 for a type and 2 for a set,
    /// and Id is that type's or set's Id.
    /// </summary>
    [Serializable, System.Reflection.Obfuscation(
         ApplyToMembers = true,
         Exclude = true,
         StripAfterObfuscation = true)]
    private sealed class SerializationData
    {
        public int Id;
        public int Mode;
    }
}
