/*
 * A user control that lists log sessions in four fixed branches of a master-detail tree (Pos,
 * Marktplatz/Scx, Shop/Dbes, Connector) and shows the details of the selected one. Setting
 * DataSource subscribes to the source's SitzungenChanged event and rebuilds the tree; each rebuild
 * turns the source's session lists into nodes whose icon follows the session status. Each node
 * carries a node info that hands the tree one of five entry views, created once in the constructor
 * and shared by all nodes. Selecting a node fills the detail labels and points the matching entry
 * view at that session's entries through the shared filter. On the first rebuild, the branch named
 * by the source's ExpandShopTyp can be expanded and its first session selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using talteNor.Actions;
using privaNix;
using melveFen.Forms.Logging.Controls.Connector;
using melveFen.Forms.Logging.Controls.Dbes;
using melveFen.Forms.Logging.Controls.Pos;
using melveFen.Forms.Logging.Controls.Resources;
using melveFen.Forms.Logging.Controls.Scx;
using melveFen.Forms.Logging.Controls.WawiLog;
using melveFen.Properties;
using CYLATRO.Wawi.Contracts;
using CYLATRO.WPF.Extensions;

namespace melveFen.Forms.Logging.Controls.Sitzungen;

[ToolboxItem(false)]
public partial class LogsitzungSelectorControl : UserControl, ILocalizable
{
    #region Fields

    /// <summary>
    /// Holds the SitzungenChanged subscription. It is only replaced through the DataSource setter,
    /// which moves the handler from the old source to the new one.
    /// </summary>
    private LogViewerDataSource _dataSource;
    /// <summary>
    /// Shared entry view for every Pos session node. The node infos return this same instance, so
    /// changing sessions changes only its filter and DataSource, not the control.
    /// </summary>
    private readonly PosLogeintragControl _posLogeintragControl;
    private readonly WawiLogeintragControl _wawiLogeintragControl;
    private readonly DbesLogeintragControl _dbesLogeintragControl;
    private readonly ConnectorLogeintragControl _connectorLogeintragControl;
    private readonly ScxLogeintragControl _scxLogeintragControl;
    /// <summary>
    /// Set at the end of every RebuildTreeView. Automatic expansion and selection in
    /// InitializeFirst is therefore tried on the first rebuild only, even when no branch matched
    /// there.
    /// </summary>
    private bool _initializedFirst;
    
    #endregion

    #region Bindings

    /// <summary>
    /// Bound to btnEinstellungen in the constructor. It is exposed through
    /// LoggingConfigurationAction so the host can attach what the button does.
    /// </summary>
    private SimpleAction _loggingConfiguration = new SimpleAction();

    #endregion

    public LogsitzungSelectorControl()
    {
        // Must run first: it creates tvStatusIcons, the tree, btnEinstellungen and the labels that
        // the later steps use.
        InitializeComponent();
        // Fills the image list before any node is built, so the ImageKey values set in
        // BuildSitzungNodeCommon can be resolved.
        InitializetvStatusIcons();

        _posLogeintragControl = new PosLogeintragControl();
        _wawiLogeintragControl = new WawiLogeintragControl();
        _dbesLogeintragControl = new DbesLogeintragControl();
        _connectorLogeintragControl = new ConnectorLogeintragControl();
        _scxLogeintragControl = new ScxLogeintragControl();

        _loggingConfiguration.Bind(btnEinstellungen);

        // Runs last so the resource texts replace the fixed German texts set by
        // InitializeComponent.
        InitializeLocalizations();
    }

    #region Events
    /// <summary>
    /// Forwards subscriptions straight to tvMain, so subscribers get the tree's own events. The
    /// direct handler call in InitializeFirst does not raise this event.
    /// </summary>
    public event EventHandler<MasterDetailTreeViewEventArgs> DetailsControlChanged
    {
        add
        {
            tvMain.DetailsControlChanged += value;
        }

        remove
        {
            tvMain.DetailsControlChanged -= value;
        }
    }

    #endregion

    #region Properties - Bindings

    public SimpleAction LoggingConfigurationAction
    {
        get
        {
            return _loggingConfiguration;
        }
    }

    #endregion

    #region Tree Functions

    /// <summary>
    /// Any change to the source's session lists rebuilds all four branches, not only the branch
    /// that changed.
    /// </summary>
    private void DataSourceOnSitzungenChanged(object sender, EventArgs eventArgs)
    {
        RebuildTreeView();
    }

    /// <summary>
    /// Stellt die Icons zur Verfuegung die je nach Ergebnistyp einer Sitzung im Treeview angezeigt werden.
    /// </summary>
    private static TreeNode BuildSitzungNodeCommon(LogSitzungItem sitzung)
    {
        // The text shown for the node is the session name. Tag first holds the session itself
        // before a node info is assigned to the node.
        var treeNodeToAdd = new TreeNode(sitzung.Name)
        {
            Tag = sitzung
        };
        // None has no case here and falls to the "none" key, like any status not listed.
        switch(sitzung.Status){
            case LogsitzungStatus.Successfull:
                treeNodeToAdd.ImageKey = "task-complete";
                break;

            case LogsitzungStatus.SuccessfulWithWarning:
                treeNodeToAdd.ImageKey = "task-attention";
                break;

            case LogsitzungStatus.Failure:
                treeNodeToAdd.ImageKey = "task-reject";
                break;
            case LogsitzungStatus.Cancelled:
                treeNodeToAdd.ImageKey = "task-attempt";
                break;
            case LogsitzungStatus.Unknown:
                treeNodeToAdd.ImageKey = "task-ongoing";
                break;
            default:
                treeNodeToAdd.ImageKey = "none";
                break;
        }

        // Keeps the icon the same when the node is selected. Without this, a selected node would
        // show tvMain's SelectedImageIndex 0 instead: a failed session would switch from
        // "task-reject" to the first image, "none".
        treeNodeToAdd.SelectedImageKey = treeNodeToAdd.ImageKey;
        return treeNodeToAdd;
    }

    /// <summary>
    /// Stellt die einzelnen Knoten der Pos-Sitzungen bereit
    /// </summary>
    private TreeNode BuildPosabgleichSitzungNode(LogSitzungItem sitzung)
    {
        // All four Build...SitzungNode methods differ only in the node-info type, and that type
        // decides which shared entry view the tree shows.
        var treeNodeToAdd = BuildSitzungNodeCommon(sitzung);

        MasterDetailTreeView.AssignNodeInfo(treeNodeToAdd, new PosNodeInfo(this, sitzung));
        return treeNodeToAdd;
    }

    private TreeNode BuildScxabgleichSitzungNode(LogSitzungItem sitzung)
    {
        var treeNodeToAdd = BuildSitzungNodeCommon(sitzung);

        MasterDetailTreeView.AssignNodeInfo(treeNodeToAdd, new ScxNodeInfo(this, sitzung));
        return treeNodeToAdd;
    }

    /// <summary>
    /// Stellt die einzelnen Knoten der Dbes-Sitzungen bereit
    /// </summary>
    private TreeNode BuildDbesSitzungNode(LogSitzungItem sitzung)
    {
        var treeNodeToAdd = BuildSitzungNodeCommon(sitzung);

        MasterDetailTreeView.AssignNodeInfo(treeNodeToAdd, new DbesNodeInfo(this, sitzung));
        return treeNodeToAdd;
    }

    private TreeNode BuildConnectorSitzungNode(LogSitzungItem sitzung)
    {
        var treeNodeToAdd = BuildSitzungNodeCommon(sitzung);

        MasterDetailTreeView.AssignNodeInfo(treeNodeToAdd, new ConnectorNodeInfo(this, sitzung));
        return treeNodeToAdd;
    }

    /// <summary>
    /// Baut für jede Logsitzung-Gruppe (Posabgleich, Marktplatzabgleich, Shopabgleich, Connectorabgleich) die zugehörigen Knoten Treenodes auf.
    /// </summary>
    private void RebuildTreeView()
    {
        // Layout stays suspended while the four branches are cleared and refilled, and resumes
        // once at the end.
        tvMain.SuspendLayout();
        // Branch roots are found by the Name values set in the designer. If one of these names
        // changes, the indexer returns null and the next line fails.
        var tnPosSitzungen = tvMain.Nodes["tnPosabgleich"];
        tnPosSitzungen.Nodes.Clear();
        // With no data source every branch ends up empty, because the null-conditional yields null
        // and the empty array is added instead. Clear drops the old session nodes and their node
        // infos first.
        tnPosSitzungen.Nodes.AddRange(_dataSource?.PosSitzungen.Select(BuildPosabgleichSitzungNode).ToArray() ?? Enumerable.Empty<TreeNode>().ToArray());
        // Each branch is offered to InitializeFirst right after it is filled, so the first
        // matching branch with sessions wins. ShopTyp.UX stands for the Pos branch here.
        InitializeFirst(tnPosSitzungen, ShopTyp.UX);
        
        var tnScxSitzungen = tvMain.Nodes["tnScxabgleich"];
        tnScxSitzungen.Nodes.Clear();
        tnScxSitzungen.Nodes.AddRange(_dataSource?.ScxSitzungen.Select(BuildScxabgleichSitzungNode).ToArray() ?? Enumerable.Empty<TreeNode>().ToArray());
        InitializeFirst(tnScxSitzungen, ShopTyp.SCX);
        
        var tnDbesSitzungen = tvMain.Nodes["tnShopabgleich"];
        tnDbesSitzungen.Nodes.Clear();
        tnDbesSitzungen.Nodes.AddRange(_dataSource?.DbesSitzungen.Select(BuildDbesSitzungNode).ToArray() ?? Enumerable.Empty<TreeNode>().ToArray());
        InitializeFirst(tnDbesSitzungen, ShopTyp.DBES);

        var tnConnectorabgleich = tvMain.Nodes["tnConnectorabgleich"];
        tnConnectorabgleich.Nodes.Clear();
        tnConnectorabgleich.Nodes.AddRange(_dataSource?.ConnectorSitzungen.Select(BuildConnectorSitzungNode).ToArray() ?? Enumerable.Empty<TreeNode>().ToArray());
        InitializeFirst(tnConnectorabgleich, ShopTyp.CONNECTOR);

        // Set even when no branch was expanded, which blocks any later automatic selection.
        _initializedFirst = true;
        tvMain.ResumeLayout();
    }

    /// <summary>
    /// Expands mainNode and selects its first session, but only when this is the first rebuild, the
    /// branch type has an entry view, the branch has at least one session, and it matches the
    /// source's ExpandShopTyp.
    /// </summary>
    private void InitializeFirst(TreeNode mainNode, ShopTyp shopTyp)
    {
        if (!_initializedFirst)
        {
            Control detailControl = null;
            // Maps the branch's ShopTyp to its shared entry view. The types listed without a view
            // leave detailControl null, so nothing happens for them; any other value throws.
            switch (shopTyp)
            {
                case ShopTyp.DBES:
                    detailControl = _dbesLogeintragControl;
                    break;
                case ShopTyp.CONNECTOR:
                    detailControl = _connectorLogeintragControl;
                    break;
                case ShopTyp.UX:
                    detailControl = _posLogeintragControl;
                    break;
                case ShopTyp.SCX:
                    detailControl = _scxLogeintragControl;
                    break;
                case ShopTyp.Wawi:
                case ShopTyp.SHOPMETA:
                case ShopTyp.LIGHT:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(shopTyp), shopTyp, null);
            }

            // The order of the checks matters. With no data source the branches are empty, so
            // FirstNode is null and _dataSource.ExpandShopTyp is never read.
            if (detailControl != null && mainNode.FirstNode != null && _dataSource.ExpandShopTyp == shopTyp)
            {
                mainNode.ExpandAll();
                tvMain.SelectedNode = mainNode.FirstNode;
                // Calls the handler directly with the chosen view, so the labels and the filter
                // are set at once. External DetailsControlChanged subscribers are not notified by
                // this call.
                tvMain_DetailsControlChanged(null, new MasterDetailTreeViewEventArgs(mainNode.FirstNode, detailControl));

                _initializedFirst = true;
            }
        }
    }

    #endregion

    #region Functions

    /// <summary>
    /// Setzt die anzuzeigende Sitzung.
    /// </summary>
    private void SetCurrentSitzung(LogSitzungItem sitzung)
    {
        // A null session resets every label. The title then goes back to the fixed German text,
        // not the localized one.
        if (sitzung != null)
        {
            // Only the title depends on the session type. A type not listed here, Connector
            // included, gets "Unbekannt".
            switch (sitzung.Typ)
            {
                case LogsitzungTyp.PosAbgleich:
                    lblSitzungName.Text = "Pos-Abgleich";
                    break;

                case LogsitzungTyp.ShopAbgleich:
                    lblSitzungName.Text = "Shop-Abgleich";
                    break;

                case LogsitzungTyp.ScxAbgleich:
                    lblSitzungName.Text = LogViewerResources.LogViewer_ScxAbgleich_Sitzung_Name;
                    break;

                default:
                    lblSitzungName.Text = "Unbekannt";
                    break;
            }

            // The label named Zeitraum shows the session name, the same text as the tree node.
            // Example: user "mm" on computer "PC1" gives "Durchgeführt von: mm" and "Rechner:
            // PC1".
            lblSitzungZeitraum.Text = sitzung.Name;
            lblSitzungDurchgeführt.Text = "Durchgeführt von: " + sitzung.Benutzername;
            lblSitzungDurchgeführtAuf.Text = "Rechner: " + sitzung.Rechnername;

            // None and Successfull share one text. Any status not listed throws, so a new
            // status value must be added here as well as in BuildSitzungNodeCommon.
            switch (sitzung.Status)
            {
                case LogsitzungStatus.None:
                case LogsitzungStatus.Successfull:
                    lblSitzungErgebnis.Text = "Vorgang erfolgreich abgeschlossen";
                    break;

                case LogsitzungStatus.SuccessfulWithWarning:
                    lblSitzungErgebnis.Text = "Vorgang mit Warnungen abgeschlossen";
                    break;

                case LogsitzungStatus.Failure:
                    lblSitzungErgebnis.Text = "Fehler: " + sitzung.Statusmeldung;
                    break;

                case LogsitzungStatus.Cancelled:
                    lblSitzungErgebnis.Text = "Vorgang wurde durch Benutzer abgebrochen";
                    break;

                case LogsitzungStatus.Unknown:
                    lblSitzungErgebnis.Text = "Vorgang läuft noch";
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        else
        {
            lblSitzungName.Text = "Keine Sitzung gewählt";
            lblSitzungZeitraum.Text = string.Empty;
            lblSitzungDurchgeführt.Text = string.Empty;
            lblSitzungDurchgeführtAuf.Text = string.Empty;
            lblSitzungErgebnis.Text = string.Empty;
        }
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Beim Anklicken einer Sitzung im Treeview soll der Inhalt entsprechend angepasst werden. Je nach anzuzeigender Tabelle soll das entsprechende
    /// Control eingeblendet werden und die Datenbefüllung mit dem Abfragewert der ausgewählten Sitzung erfolgen.
    /// </summary>
    private void tvMain_DetailsControlChanged(object sender, MasterDetailTreeViewEventArgs e)
    {
        // Without a data source only the Pos view is cleared. Any other view keeps its previous
        // DataSource.
        if (DataSource == null)
        {
            _posLogeintragControl.DataSource = null;
            return;
        }

        //LogSitzung dem Control uebergeben
        if (e.SelectedNode?.Tag == null) return;

        // Nodes whose Tag is null, such as the four branch roots, were already skipped above. Each
        // case below needs both the right node-info type and a non-null session.
        if (e.SelectedNode.Tag is PosNodeInfo posNodeInfo && posNodeInfo.Sitzung != null)
        {
            SetCurrentSitzung(posNodeInfo.Sitzung);

            // The shared entry collection's filter is set to the session entity before the
            // collection is handed to the view. That one collection object serves every Pos
            // session, with only the filter changing between them.
            DataSource.PosEinträge.Filter.Sitzung = posNodeInfo.Sitzung.Entity;
            _posLogeintragControl.DataSource = DataSource.PosEinträge;
        }
        else if (e.SelectedNode.Tag is DbesNodeInfo dbesNodeInfo && dbesNodeInfo.Sitzung != null)
        {
            SetCurrentSitzung(dbesNodeInfo.Sitzung);

            DataSource.DbesEinträge.Filter.Sitzung = dbesNodeInfo.Sitzung.Entity;
            _dbesLogeintragControl.DataSource = DataSource.DbesEinträge;
        }
        else if(e.SelectedNode.Tag is ScxNodeInfo scxNodeInfo && scxNodeInfo.Sitzung != null)
        {
            SetCurrentSitzung(scxNodeInfo.Sitzung);

            DataSource.ScxEinträge.Filter.Sitzung = scxNodeInfo.Sitzung.Entity;
            _scxLogeintragControl.DataSource = DataSource.ScxEinträge;
        }
        else if (e.SelectedNode.Tag is ConnectorNodeInfo connectorodeInfo && connectorodeInfo.Sitzung != null)
        {
            SetCurrentSitzung(connectorodeInfo.Sitzung);

            DataSource.ConnectorEinträge.Filter.Sitzung = connectorodeInfo.Sitzung.Entity;
            _connectorLogeintragControl.DataSource = DataSource.ConnectorEinträge;
        }
        else
        {
            // Any other Tag, or a node info with no session, falls back to the Pos view with the
            // session filter removed. The detail labels keep whatever they showed before.
            DataSource.PosEinträge.Filter.Sitzung = null;
            _posLogeintragControl.DataSource = DataSource.PosEinträge;
        }
    }

    #endregion

    #region Properties - Selbstdefiniert

    /// <summary>
    /// Die DataSource.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal LogViewerDataSource DataSource
    {
        get
        {
            return _dataSource;
        }

        set
        {
            //unnötige arbeit vermeiden
            if (ReferenceEquals(value, _dataSource))
                return;

            //event abmelden
            if (_dataSource != null)
            {
                _dataSource.SitzungenChanged -= DataSourceOnSitzungenChanged;
            }

            // The new source is stored before the filter control is updated and before the
            // rebuild. A null value clears the filter control through value?.Filter.
            _dataSource = value;
            ctrlFilter.DataSource = value?.Filter;

            //event anmelden
            if (_dataSource != null)
            {
                // Removing the handler before adding it keeps exactly one subscription, even if
                // the handler was already attached to this source.
                _dataSource.SitzungenChanged -= DataSourceOnSitzungenChanged;
                _dataSource.SitzungenChanged += DataSourceOnSitzungenChanged;
            }

            // Runs on every actual change of the source, including a change to null, which leaves
            // all four branches empty.
            RebuildTreeView();
        }
    }

    #endregion

    #region Localizations

    /// <summary>
    /// Public so it can be called again to refresh the texts. It also resets lblSitzungName, which
    /// overwrites the title of a session that is currently shown.
    /// </summary>
    public void InitializeLocalizations()
    {
        treeNode1.Text = LogViewerResources.LogViewer_PosAbgleich_TreeNode_Name;
        treeNode2.Text = LogViewerResources.LogViewer_ShopAbgleich_TreeNode_Name;
        treeNode3.Text = LogViewerResources.LogViewer_ScxAbgleich_TreeNode_Name;
        treeNode4.Text = LogViewerResources.LogViewer_ConnectorAbgleich_TreeNode_Name;

        gbAktuelleSitzung.Text = LogViewerResources.LogViewer_Gewaehlte_Sitzung_GroupBox_Name;
        lblSitzungName.Text = LogViewerResources.LogViewer_Keine_Sitzung_Gewaehlt_Label_Text;

        btnEinstellungen.Text = LogViewerResources.LogViewer_Einstellungen_Button_Name;
    }

    #endregion

    /// <summary>
    /// Initialisiert die Treeview Icons. Selbst hinzugefuegte ImageList muss vorher diesen Namen besitzen.
    /// </summary>
    private void InitializetvStatusIcons()
    {
        // The keys added below include "none" and the task-* keys that BuildSitzungNodeCommon
        // assigns. "none" is added first, so it gets index 0, the index the designer sets as the
        // tree's default image.
        if(!DesignMode)
        {
            tvStatusIcons.ImageSize = new Size(16, 16);
            tvStatusIcons.ColorDepth = ColorDepth.Depth8Bit;
            tvStatusIcons.Images.Add("none", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_0);
            tvStatusIcons.Images.Add("task-complete", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_1);
            tvStatusIcons.Images.Add("task-ongoing", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_2);
            tvStatusIcons.Images.Add("task-attempt", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_3);
            tvStatusIcons.Images.Add("task-reject", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_4);
            tvStatusIcons.Images.Add("task-attention", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_5);
            tvStatusIcons.Images.Add("log-error", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_6);
            tvStatusIcons.Images.Add("log-warning", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_7);
            tvStatusIcons.Images.Add("log-info", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_8);
            tvStatusIcons.Images.Add("log-debug", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_9);
        }
    }

    /// <inheritdoc/>
    protected override void Dispose(bool disposing)
    {
        // The designer components and the hosted element are disposed only when components exists.
        // The shared entry views below are disposed whenever disposing is true.
        if (disposing && (components != null))
        {
            elementHost1.DisposeElementHost();
            components.Dispose();
        }
        if (disposing)
        {
            // The shared entry views that are not hosted at this time have no parent to dispose them.
            _posLogeintragControl.Dispose();
            _wawiLogeintragControl.Dispose();
            _dbesLogeintragControl.Dispose();
            _connectorLogeintragControl.Dispose();
            _scxLogeintragControl.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Nodeinfos

    /// <summary>
    /// The primary constructor captures the owning control. GetControl always returns the parent's
    /// single Scx view, while Sitzung keeps the session this node stands for.
    /// </summary>
    private sealed class ScxNodeInfo(LogsitzungSelectorControl parent, LogSitzungItem sitzung) : IMasterDetailTreeViewNodeInfo
    {
        public LogSitzungItem Sitzung { get; } = sitzung;

        /// <summary>
        /// Returns the same instance on every call, so the tree hosts one Scx view for all Scx
        /// sessions.
        /// </summary>
        public Control GetControl() => parent._scxLogeintragControl;
    }
    
    /// <summary>
    /// Same pattern for Pos nodes. The type of the node info is what tvMain_DetailsControlChanged
    /// matches on to choose the filter and view.
    /// </summary>
    private sealed class PosNodeInfo(LogsitzungSelectorControl parent, LogSitzungItem sitzung) : IMasterDetailTreeViewNodeInfo
    {
        public LogSitzungItem Sitzung { get; } = sitzung;

        public Control GetControl() => parent._posLogeintragControl;
    }

    /// <summary>
    /// Dbes node info. These nodes sit under the branch shown as "Shop-Abgleich".
    /// </summary>
    private sealed class DbesNodeInfo(LogsitzungSelectorControl parent, LogSitzungItem sitzung)
        : IMasterDetailTreeViewNodeInfo
    {
        public LogSitzungItem Sitzung { get; } = sitzung;

        public Control GetControl() => parent._dbesLogeintragControl;
    }

    /// <summary>
    /// Connector node info. It returns the shared Connector view, matching the Connector case in
    /// tvMain_DetailsControlChanged.
    /// </summary>
    private sealed class ConnectorNodeInfo(LogsitzungSelectorControl parent, LogSitzungItem sitzung)
        : IMasterDetailTreeViewNodeInfo
    {
        public LogSitzungItem Sitzung { get; } = sitzung;

        public Control GetControl() => parent._connectorLogeintragControl;
    }
    
    #endregion
}
