/*
 * Shows logged payment sessions in a master-detail tree with two fixed groups, and a details panel
 * for the chosen session. Setting DataSource wires the filter control, subscribes to session
 * changes and rebuilds both groups; each change rebuilds them again. Each session node carries a
 * node-info object. When the tree asks it for its control, it fills the details labels, points the
 * matching entry list at that session and returns one of two entry controls. Those two entry
 * controls are shared by every node of their kind. The constructor must run InitializeComponent
 * before the icons and localizations, because both use controls created there.
 */
#nullable enable
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Zahlungsausgang;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using melveFen.Forms.Zahlungsabgleich.Resources;
namespace melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Sitzungen
{
    /// <summary>
    /// Keeps the control out of the designer toolbox; it is only created in code.
    /// </summary>
    [ToolboxItem(false)]
    public class LogsitzungSelectorControl : UserControl, ILocalizable
    {
        /// <summary>
        /// Null means no data: both tree groups stay empty and GetControl hands out entry controls
        /// without data.
        /// </summary>
        private LogViewerDataSource? _dataSource;
        /// <summary>
        /// Created once and returned by every Zahlungsabgleich node; each GetControl call reassigns
        /// its DataSource instead of creating a new control.
        /// </summary>
        private readonly ZahlungsabgleichLogeintragControl _logeintragControl;
        private readonly ZahlungsausgangLogeintragControl _ausgangLogeintragControl;

        /// <summary>
        /// Container that owns the ImageList created in InitializeComponent and is disposed with
        /// it.
        /// </summary>
        private IContainer? components;
        private TableLayoutPanel tlpMain;
        private MasterDetailTreeView tvMain;
        private LogsitzungFilterControl ctrlFilter;
        private GroupBox gbAktuelleSitzung;
        private TableLayoutPanel tlpSitzungsdetails;
        private Label lblSitzungZeitraum;
        private Label lblSitzungName;
        private Label lblSitzungDurchgeführt;
        private Label lblSitzungDurchgeführtAuf;
        private Label lblSitzungErgebnis;
        private ImageList tvStatusIcons;

        /// <summary>
        /// Order matters: InitializeComponent creates tvStatusIcons and the named root nodes,
        /// InitializetvStatusIcons fills the image list, and InitializeLocalizations then
        /// overwrites the designer's fixed texts.
        /// </summary>
        public LogsitzungSelectorControl()
        {
            InitializeComponent();
            InitializetvStatusIcons();

            _logeintragControl = new ZahlungsabgleichLogeintragControl();
            _ausgangLogeintragControl = new ZahlungsausgangLogeintragControl();

            InitializeLocalizations();
        }

        /// <summary>Wird generiert, wenn ein anderes Control angezeigt wird.</summary>
        public event EventHandler<MasterDetailTreeViewEventArgs> DetailsControlChanged
        {
            // Forwards subscriptions straight to tvMain, so handlers are attached to the tree view
            // itself and this control keeps no state for the event.
            add => tvMain.DetailsControlChanged += value;
            remove => tvMain.DetailsControlChanged -= value;
        }

        /// <summary>
        /// Hidden from designer serialization so the form designer never writes a data source into
        /// generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal LogViewerDataSource? DataSource
        {
            get => _dataSource;
            set
            {
                // Assigning the same instance again does nothing, so no extra rebuild or double
                // subscription happens.
                if (value == _dataSource)
                    return;

                // Detach from the old source so its session changes no longer rebuild this tree.
                if (_dataSource != null)
                    _dataSource.SitzungenChanged -= DataSourceOnSitzungenChanged;

                _dataSource = value;
                // The filter control follows the new source's Filter, or gets null when the source
                // is cleared.
                ctrlFilter.DataSource = value?.Filter;

                if (_dataSource != null)
                {
                    // Removing before adding keeps at most one subscription of this handler on the
                    // source.
                    _dataSource.SitzungenChanged -= DataSourceOnSitzungenChanged;
                    _dataSource.SitzungenChanged += DataSourceOnSitzungenChanged;
                }

                // Runs for null too, which empties both groups because RebuildTreeView falls back
                // to empty sequences.
                RebuildTreeView();
            }
        }

        /// <summary>
        /// Any change to the session lists replaces every child node in both groups, so earlier
        /// session nodes are discarded.
        /// </summary>
        private void DataSourceOnSitzungenChanged(object? sender, EventArgs eventArgs)
        {
            RebuildTreeView();
        }

        /// <summary>
        /// Creates a node labelled with the session name and keeps the item in Tag. The image key
        /// is chosen from the status.
        /// </summary>
        private static TreeNode BuildSitzungNodeCommon(LogSitzungItem sitzung)
        {
            TreeNode result = new TreeNode(sitzung.Name)
            {
                Tag = sitzung
            };

            // Each key must match a name added in InitializetvStatusIcons. Successfull is shown with
            // the "task-complete" icon, matching SetCurrentSitzung, which reports Successfull as
            // completed successfully.
            switch (sitzung.Status)
            {
                case LogsitzungStatus.Successfull:
                    result.ImageKey = "task-complete";
                    break;
                case LogsitzungStatus.SuccessfulWithWarning:
                    result.ImageKey = "task-attention";
                    break;
                case LogsitzungStatus.Unknown:
                    result.ImageKey = "task-ongoing";
                    break;
                case LogsitzungStatus.Cancelled:
                    result.ImageKey = "task-attempt";
                    break;
                case LogsitzungStatus.Failure:
                    result.ImageKey = "task-reject";
                    break;
                default:
                    // LogsitzungStatus.None has no case here, so it gets the "none" icon, although
                    // SetCurrentSitzung reports None as successful.
                    result.ImageKey = "none";
                    break;
            }

            // Without this, a selected node would fall back to tvMain.SelectedImageIndex 0, which
            // is the "none" image.
            result.SelectedImageKey = result.ImageKey;
            return result;
        }

        /// <summary>
        /// Attaches a ZahlungsabgleichNodeInfo so that selecting this node leads to the shared
        /// Zahlungsabgleich entry control filtered to this session.
        /// </summary>
        private TreeNode BuildZahlungsabgleichSitzungNode(LogSitzungItem sitzung)
        {
            var result = BuildSitzungNodeCommon(sitzung);
            MasterDetailTreeView.AssignNodeInfo(result, new ZahlungsabgleichNodeInfo(this, sitzung));
            return result;
        }

        /// <summary>
        /// Same as BuildZahlungsabgleichSitzungNode, but attaches a ZahlungsausgangNodeInfo, which
        /// leads to the Zahlungsausgang entry control.
        /// </summary>
        private TreeNode BuildZahlungsausgangSitzungNode(LogSitzungItem sitzung)
        {
            var result = BuildSitzungNodeCommon(sitzung);
            MasterDetailTreeView.AssignNodeInfo(result, new ZahlungsausgangNodeInfo(this, sitzung));
            return result;
        }

        /// <summary>
        /// Finds the two root nodes by the names given in InitializeComponent; renaming a node
        /// there makes the string indexer return null and this method throw. Each group is cleared
        /// and refilled from its list, or left empty when there is no data source.
        /// </summary>
        private void RebuildTreeView()
        {
            tvMain.SuspendLayout();

            var nodeZahlungsabgleich = tvMain.Nodes["tnZahlungsabgleich"];
            nodeZahlungsabgleich.Nodes.Clear();
            nodeZahlungsabgleich.Nodes.AddRange(
                (_dataSource?.ZahlungsabgleichSitzungen ?? Enumerable.Empty<LogSitzungItem>())
                .Select(BuildZahlungsabgleichSitzungNode)
                .ToArray());

            var nodeZahlungsausgaenge = tvMain.Nodes["tnZahlungsausgänge"];
            nodeZahlungsausgaenge.Nodes.Clear();
            nodeZahlungsausgaenge.Nodes.AddRange(
                (_dataSource?.ZahlungsausgangSitzungen ?? Enumerable.Empty<LogSitzungItem>())
                .Select(BuildZahlungsausgangSitzungNode)
                .ToArray()
                );

            tvMain.ResumeLayout();
        }

        /// <summary>
        /// Fills the details group from a session. Null resets the headline to the "no session"
        /// text and blanks the other four labels.
        /// </summary>
        private void SetCurrentSitzung(LogSitzungItem? sitzung)
        {
            if (sitzung != null)
            {
                // Headline
                switch (sitzung.Typ)
                {
                    case LogsitzungTyp.Zahlungsabgleich:
                        lblSitzungName.Text = ZahlungResources.LogsitzungSelectorControl_TreeNode_Zahlungsabgleich;
                        break;
                    case LogsitzungTyp.Zahlungsausgang:
                        lblSitzungName.Text = ZahlungResources.LogsitzungSelectorControl_Label_Zahlungsausgang;
                        break;
                    default:
                        lblSitzungName.Text = ZahlungResources.LogsitzungSelectorControl_Label_Unbekannt;
                        break;
                }

                // Meta-Daten
                lblSitzungZeitraum.Text = sitzung.Name;
                // The resource text and the user name are joined directly, so any separating space
                // must already be in the resource string.
                lblSitzungDurchgeführt.Text = ZahlungResources.LogsitzungSelectorControl_Laben_Durchgefuehrt_Von + sitzung.Benutzername;
                lblSitzungDurchgeführtAuf.Text = ZahlungResources.LogsitzungSelectorControl_Label_Rechner + sitzung.Rechnername;

                // None and Successfull are both shown as completed successfully. Any value not listed
                // throws, so a new status needs a case here and an icon key in
                // BuildSitzungNodeCommon.
                switch (sitzung.Status)
                {
                    case LogsitzungStatus.None:
                    case LogsitzungStatus.Successfull:
                        lblSitzungErgebnis.Text = ZahlungResources.LogsitzungSelectorControl_Label_Erfolgreich_Abgeschlossen;
                        break;
                    case LogsitzungStatus.SuccessfulWithWarning:
                        lblSitzungErgebnis.Text = ZahlungResources.LogsitzungSelectorControl_Label_Mit_Warnung_Abgeschlossen;
                        break;
                    case LogsitzungStatus.Failure:
                        // For failures, the session's Statusmeldung is appended to the error
                        // prefix, for example the prefix followed by the stored message.
                        lblSitzungErgebnis.Text = ZahlungResources.LogsitzungSelectorControl_Label_Fehler + sitzung.Statusmeldung;
                        break;
                    case LogsitzungStatus.Cancelled:
                        lblSitzungErgebnis.Text = ZahlungResources.LogsitzungSelectorControl_Label_Durch_Benutzer_Abgebrochen;
                        break;
                    case LogsitzungStatus.Unknown:
                        lblSitzungErgebnis.Text = ZahlungResources.LogsitzungSelectorControl_Label_Vorgang_Laeuft;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            // Nothing set.
            else
            {
                lblSitzungName.Text = ZahlungResources.LogsitzungSelectorControl_Label_Keine_Sitzung;
                lblSitzungZeitraum.Text = string.Empty;
                lblSitzungDurchgeführt.Text = string.Empty;
                lblSitzungDurchgeführtAuf.Text = string.Empty;
                lblSitzungErgebnis.Text = string.Empty;
            }
        }

        /// <summary>
        /// Node info for one Zahlungsabgleich session; holds the parent control so it can reach its
        /// private entry control and details labels.
        /// </summary>
        private sealed class ZahlungsabgleichNodeInfo : IMasterDetailTreeViewNodeInfo
        {
            private readonly LogsitzungSelectorControl _parent;
            private readonly LogSitzungItem? _sitzung;

            public ZahlungsabgleichNodeInfo(LogsitzungSelectorControl parent, LogSitzungItem? sitzung)
            {
                _parent = parent;
                _sitzung = sitzung;
            }

            /// <summary>
            /// With no parent data source, clears the entry control's data and returns it without
            /// touching the details labels. Otherwise it updates the labels and sets the shared
            /// list's session filter before assigning the list. Because list and control are
            /// shared, each call replaces the filter left by the previously selected node.
            /// </summary>
            public Control GetControl()
            {
                if (_parent.DataSource == null)
                {
                    _parent._logeintragControl.DataSource = null;
                }
                else
                {
                    _parent.SetCurrentSitzung(_sitzung); // Setzt Headline, Sitzungsdetails und Ergebnis-Zeile.
                    if (_sitzung != null) // Einzelnen Logsitzungseintrag anzeigen:
                    {
                        // The filter is set before the list is assigned, so the entry control
                        // receives the list already limited to this session's Entity.
                        _parent.DataSource.ZahlungsabgleichEinträge.Filter.Sitzung = _sitzung.Entity;
                        _parent._logeintragControl.DataSource = _parent.DataSource.ZahlungsabgleichEinträge;
                    }
                    else // Kein Sitzungseintrag ausgewählt -> alle Logeinträge des Logtyps anzeigen.
                    {
                        // A null session clears the session filter, so the list holds all
                        // Zahlungsabgleich entries.
                        _parent.DataSource.ZahlungsabgleichEinträge.Filter.Sitzung = null;
                        _parent._logeintragControl.DataSource = _parent.DataSource.ZahlungsabgleichEinträge;
                    }
                }

                return _parent._logeintragControl;
            }
        }

        /// <summary>
        /// Mirrors ZahlungsabgleichNodeInfo, but works on ZahlungsausgangEinträge and the shared
        /// Zahlungsausgang entry control.
        /// </summary>
        private sealed class ZahlungsausgangNodeInfo : IMasterDetailTreeViewNodeInfo
        {
            private readonly LogsitzungSelectorControl _parent;
            private readonly LogSitzungItem? _sitzung;

            public ZahlungsausgangNodeInfo(LogsitzungSelectorControl parent, LogSitzungItem? sitzung)
            {
                _parent = parent;
                _sitzung = sitzung;
            }

            public Control GetControl()
            {
                if (_parent.DataSource == null)
                {
                    _parent._ausgangLogeintragControl.DataSource = null;
                }
                else
                {
                    _parent.SetCurrentSitzung(_sitzung); // Setzt Headline, Sitzungsdetails und Ergebnis-Zeile.
                    if (_sitzung != null) // Einzelnen Logsitzungseintrag anzeigen:
                    {
                        _parent.DataSource.ZahlungsausgangEinträge.Filter.Sitzung = _sitzung.Entity;
                        _parent._ausgangLogeintragControl.DataSource = _parent.DataSource.ZahlungsausgangEinträge;
                    }
                    else // Kein Sitzungseintrag ausgewählt -> alle Logeinträge des Logtyps anzeigen.
                    {
                        _parent.DataSource.ZahlungsausgangEinträge.Filter.Sitzung = null;
                        _parent._ausgangLogeintragControl.DataSource = _parent.DataSource.ZahlungsausgangEinträge;
                    }
                }

                return _parent._ausgangLogeintragControl;
            }
        }

        /// <summary>
        /// Applies resource texts to the two root nodes, the group box and the headline. Calling it
        /// again resets the headline to the "no session" text, even if a session is currently
        /// shown.
        /// </summary>
        public void InitializeLocalizations()
        {
            tvMain.Nodes["tnZahlungsabgleich"].Text = ZahlungResources.LogsitzungSelectorControl_TreeNode_Zahlungsabgleich;
            tvMain.Nodes["tnZahlungsausgänge"].Text = ZahlungResources.LogsitzungSelectorControl_TreeNode_Zahlungsausgaenge;
            gbAktuelleSitzung.Text = ZahlungResources.LogsitzungSelectorControl_InitializeLocalizations_Gewählte_Sitzung;
            lblSitzungName.Text = ZahlungResources.LogsitzungSelectorControl_Label_Keine_Sitzung;
        }

        /// <summary>
        /// Skips loading in design mode. Otherwise it adds 16×16 images at 8-bit depth. Insertion
        /// order fixes the indices: "none" becomes index 0, which tvMain.ImageIndex and
        /// SelectedImageIndex point to. The task-* keys must match those used in
        /// BuildSitzungNodeCommon.
        /// </summary>
        private void InitializetvStatusIcons()
        {
            if (DesignMode)
            {
                return;
            }
            tvStatusIcons.ImageSize = new Size(16, 16);
            tvStatusIcons.ColorDepth = ColorDepth.Depth8Bit;
            tvStatusIcons.Images.Add("none", melveFen.Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_0);
            tvStatusIcons.Images.Add("task-complete", melveFen.Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_1);
            tvStatusIcons.Images.Add("task-ongoing", melveFen.Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_2);
            tvStatusIcons.Images.Add("task-attempt", melveFen.Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_3);
            tvStatusIcons.Images.Add("task-reject", melveFen.Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_4);
            tvStatusIcons.Images.Add("task-attention", melveFen.Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_5);
            // Log-Status-Icons
            tvStatusIcons.Images.Add("log-error", melveFen.Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_6);
            tvStatusIcons.Images.Add("log-warning", melveFen.Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_7);
            tvStatusIcons.Images.Add("log-info", melveFen.Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_8);
            tvStatusIcons.Images.Add("log-debug", melveFen.Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_9);
        }

        /// <summary>
        /// The base class is disposed last, after the owned container and both entry controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the ImageList; the shared entry controls are disposed here as well,
            // since one of them may not be hosted in any parent at this time.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                _logeintragControl?.Dispose();
                _ausgangLogeintragControl?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three rows: the filter at its natural height, the tree filling the remaining
        /// space, and the details group at a fixed 250 pixels. It also names the root nodes
        /// "tnZahlungsabgleich" and "tnZahlungsausgänge", which RebuildTreeView and
        /// InitializeLocalizations look up by those exact strings.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            TreeNode treeNode1 = new TreeNode("Zahlungsabgleich");
            TreeNode treeNode2 = new TreeNode("Zahlungsausgänge");
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LogsitzungSelectorControl));
            tlpMain = new TableLayoutPanel();
            tvMain = new MasterDetailTreeView();
            gbAktuelleSitzung = new GroupBox();
            tlpSitzungsdetails = new TableLayoutPanel();
            lblSitzungZeitraum = new Label();
            lblSitzungName = new Label();
            lblSitzungDurchgeführt = new Label();
            lblSitzungDurchgeführtAuf = new Label();
            lblSitzungErgebnis = new Label();
            tvStatusIcons = new ImageList(components);
            ctrlFilter = new LogsitzungFilterControl();
            tlpMain.SuspendLayout();
            gbAktuelleSitzung.SuspendLayout();
            tlpSitzungsdetails.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(tvMain, 0, 1);
            tlpMain.Controls.Add(ctrlFilter, 0, 0);
            tlpMain.Controls.Add(gbAktuelleSitzung, 0, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 250F));
            tlpMain.Size = new Size(382, 656);
            tlpMain.TabIndex = 0;
            // 
            // tvMain
            // 
            tvMain.Dock = DockStyle.Fill;
            tvMain.ImageIndex = 0;
            tvMain.ImageList = tvStatusIcons;
            tvMain.Location = new Point(3, 63);
            tvMain.Name = "tvMain";
            treeNode1.Name = "tnZahlungsabgleich";
            treeNode1.Text = "Zahlungsabgleich";
            treeNode2.Name = "tnZahlungsausgänge";
            treeNode2.Text = "Zahlungsausgänge";
            tvMain.Nodes.AddRange(new TreeNode[] { treeNode1, treeNode2 });
            tvMain.SelectedImageIndex = 0;
            tvMain.Size = new Size(376, 340);
            tvMain.TabIndex = 0;
            // 
            // gbAktuelleSitzung
            // 
            gbAktuelleSitzung.AutoSize = true;
            gbAktuelleSitzung.Controls.Add(tlpSitzungsdetails);
            gbAktuelleSitzung.Dock = DockStyle.Fill;
            gbAktuelleSitzung.Location = new Point(3, 409);
            gbAktuelleSitzung.Name = "gbAktuelleSitzung";
            gbAktuelleSitzung.Size = new Size(376, 244);
            gbAktuelleSitzung.TabIndex = 2;
            gbAktuelleSitzung.TabStop = false;
            gbAktuelleSitzung.Text = "Gewählte Sitzung";
            // 
            // tlpSitzungsdetails
            // 
            tlpSitzungsdetails.ColumnCount = 1;
            tlpSitzungsdetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpSitzungsdetails.Controls.Add(lblSitzungZeitraum, 0, 1);
            tlpSitzungsdetails.Controls.Add(lblSitzungName, 0, 0);
            tlpSitzungsdetails.Controls.Add(lblSitzungDurchgeführt, 0, 2);
            tlpSitzungsdetails.Controls.Add(lblSitzungDurchgeführtAuf, 0, 3);
            tlpSitzungsdetails.Controls.Add(lblSitzungErgebnis, 0, 4);
            tlpSitzungsdetails.Dock = DockStyle.Fill;
            tlpSitzungsdetails.Location = new Point(3, 16);
            tlpSitzungsdetails.Name = "tlpSitzungsdetails";
            tlpSitzungsdetails.RowCount = 7;
            tlpSitzungsdetails.RowStyles.Add(new RowStyle());
            tlpSitzungsdetails.RowStyles.Add(new RowStyle());
            tlpSitzungsdetails.RowStyles.Add(new RowStyle());
            tlpSitzungsdetails.RowStyles.Add(new RowStyle());
            tlpSitzungsdetails.RowStyles.Add(new RowStyle());
            tlpSitzungsdetails.RowStyles.Add(new RowStyle());
            tlpSitzungsdetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpSitzungsdetails.Size = new Size(370, 225);
            tlpSitzungsdetails.TabIndex = 0;
            // 
            // lblSitzungZeitraum
            // 
            lblSitzungZeitraum.AutoSize = true;
            lblSitzungZeitraum.Dock = DockStyle.Fill;
            lblSitzungZeitraum.Location = new Point(3, 31);
            lblSitzungZeitraum.Name = "lblSitzungZeitraum";
            lblSitzungZeitraum.Size = new Size(364, 13);
            lblSitzungZeitraum.TabIndex = 0;
            lblSitzungZeitraum.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSitzungName
            // 
            lblSitzungName.AutoSize = true;
            lblSitzungName.Dock = DockStyle.Fill;
            lblSitzungName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSitzungName.Location = new Point(3, 12);
            lblSitzungName.Margin = new Padding(3, 12, 3, 6);
            lblSitzungName.Name = "lblSitzungName";
            lblSitzungName.Size = new Size(364, 13);
            lblSitzungName.TabIndex = 1;
            lblSitzungName.Text = "Keine Sitzung gewählt";
            lblSitzungName.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblSitzungDurchgeführt
            // 
            lblSitzungDurchgeführt.AutoSize = true;
            lblSitzungDurchgeführt.Dock = DockStyle.Fill;
            lblSitzungDurchgeführt.Location = new Point(3, 44);
            lblSitzungDurchgeführt.Name = "lblSitzungDurchgeführt";
            lblSitzungDurchgeführt.Size = new Size(364, 13);
            lblSitzungDurchgeführt.TabIndex = 2;
            // 
            // lblSitzungDurchgeführtAuf
            // 
            lblSitzungDurchgeführtAuf.AutoSize = true;
            lblSitzungDurchgeführtAuf.Dock = DockStyle.Fill;
            lblSitzungDurchgeführtAuf.Location = new Point(3, 57);
            lblSitzungDurchgeführtAuf.Name = "lblSitzungDurchgeführtAuf";
            lblSitzungDurchgeführtAuf.Size = new Size(364, 13);
            lblSitzungDurchgeführtAuf.TabIndex = 3;
            lblSitzungDurchgeführtAuf.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSitzungErgebnis
            // 
            lblSitzungErgebnis.AutoSize = true;
            lblSitzungErgebnis.Dock = DockStyle.Fill;
            lblSitzungErgebnis.Location = new Point(3, 70);
            lblSitzungErgebnis.Name = "lblSitzungErgebnis";
            lblSitzungErgebnis.Size = new Size(364, 13);
            lblSitzungErgebnis.TabIndex = 7;
            lblSitzungErgebnis.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tvStatusIcons
            // 
            tvStatusIcons.TransparentColor = Color.Transparent;
            // 
            // ctrlFilter
            // 
            ctrlFilter.AutoSize = true;
            ctrlFilter.DataSource = null;
            ctrlFilter.Dock = DockStyle.Fill;
            ctrlFilter.Location = new Point(3, 3);
            ctrlFilter.Name = "ctrlFilter";
            ctrlFilter.Size = new Size(376, 54);
            ctrlFilter.TabIndex = 1;
            // 
            // LogsitzungSelectorControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Name = "LogsitzungSelectorControl";
            Size = new Size(382, 656);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            gbAktuelleSitzung.ResumeLayout(false);
            tlpSitzungsdetails.ResumeLayout(false);
            tlpSitzungsdetails.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
