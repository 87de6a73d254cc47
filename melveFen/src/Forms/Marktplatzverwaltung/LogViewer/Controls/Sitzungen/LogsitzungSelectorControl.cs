/*
 * Shows log sessions as child nodes of the tree's fixed VCS node, with a filter control above the
 * tree and the chosen session's details below it. Assigning DataSource subscribes to the source's
 * SitzungenChanged event, which rebuilds those nodes. Each node gets a status icon and a node info
 * object. When that object's GetControl runs, it updates the detail labels, points the entry
 * list's filter at the node's session, and returns one shared entry control.
 */
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using privaNix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.VCSSelfInvoice;

namespace melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.Sitzungen
{
    [ToolboxItem(false)]
    public partial class LogsitzungSelectorControl : UserControl
    {
        private LogViewerDataSource _dataSource;
        /// <summary>
        /// One instance serves every session node: only its DataSource is swapped. Because it can
        /// be detached from the tree, the designer Dispose releases it explicitly.
        /// </summary>
        private readonly VCSSelfInvoiceLogeintragControl _logeintragControl;

        /// <summary>
        /// Subscriptions go straight to tvMain, so this control stores no handlers of its own.
        /// </summary>
        public event EventHandler<MasterDetailTreeViewEventArgs> DetailsControlChanged
        {
            add => tvMain.DetailsControlChanged += value;
            remove => tvMain.DetailsControlChanged -= value;
        }

        public LogsitzungSelectorControl()
        {
            InitializeComponent();
            // This must run after InitializeComponent, which creates tvStatusIcons. The keys added
            // there are the ones node ImageKeys refer to.
            InitializetvStatusIcons();
            _logeintragControl = new VCSSelfInvoiceLogeintragControl();
        }

        private void DataSourceOnSitzungenChanged(object sender, EventArgs eventArgs)
        {
            RebuildTreeView();
        }

        /// <summary>
        /// The node carries the session in Tag. Its icon is chosen by status, and
        /// LogsitzungStatus.None falls to the default "none" key. Copying ImageKey to
        /// SelectedImageKey keeps the icon unchanged when the node is selected.
        /// </summary>
        private static TreeNode BuildSitzungNodeCommon(LogSitzungItem sitzung)
        {
            var node = new TreeNode(sitzung.Name)
                       {
                           Tag = sitzung
                       };
            switch (sitzung.Status)
            {
                case LogsitzungStatus.Successfull:
                    node.ImageKey = @"task-complete";
                    break;

                case LogsitzungStatus.SuccessfulWithWarning:
                    node.ImageKey = @"task-attention";
                    break;

                case LogsitzungStatus.Failure:
                    node.ImageKey = @"task-reject";
                    break;

                case LogsitzungStatus.Cancelled:
                    node.ImageKey = @"task-attempt";
                    break;

                case LogsitzungStatus.Unknown:
                    node.ImageKey = @"task-ongoing";
                    break;

                default:
                    node.ImageKey = @"none";
                    break;
            }
            node.SelectedImageKey = node.ImageKey;

            return node;
        }

        private TreeNode BuildZahlungsabgleichSitzungNode(LogSitzungItem sitzung)
        {
            var node = BuildSitzungNodeCommon(sitzung);

            // Links the node to an AmazonabgleichNodeInfo holding this control and the session.
            // Its GetControl then supplies the node's detail view.
            MasterDetailTreeView.AssignNodeInfo(node, new AmazonabgleichNodeInfo(this, sitzung));

            return node;
        }

        /// <summary>
        /// Only the children of the node keyed tnVCSAbgleich are replaced. That key comes from the
        /// name set in the designer, and the string indexer returns null if no node has that name.
        /// </summary>
        private void RebuildTreeView()
        {
            tvMain.SuspendLayout();
            var node = tvMain.Nodes[@"tnVCSAbgleich"];
            node.Nodes.Clear();
            // A null data source gives an empty sequence, leaving the VCS node childless. Three
            // sessions yield exactly three children in the source's order.
            node.Nodes.AddRange((_dataSource?.VcsAbgleichSitzungen ?? Enumerable.Empty<LogSitzungItem>()).Select(BuildZahlungsabgleichSitzungNode).ToArray());
            tvMain.ResumeLayout();
        }

        /// <summary>
        /// A null session restores the placeholder text and blanks the other labels. Status None is
        /// reported as success here, and Unknown is reported as still running.
        /// </summary>
        private void SetCurrentSitzung(LogSitzungItem sitzung)
        {
            if (sitzung != null)
            {
                if (sitzung.Typ == LogsitzungTyp.VcsSelfInvoice)
                {
                    lblSitzungName.Text = @"VCS-Abgleich";
                }
                else
                {
                    lblSitzungName.Text = @"Unbekannt";
                }
                lblSitzungZeitraum.Text = sitzung.Name;
                lblSitzungDurchgeführt.Text = @"Durchgeführt von: " + sitzung.Benutzername;
                lblSitzungDurchgeführtAuf.Text = @"Rechner: " + sitzung.Rechnername;
                switch (sitzung.Status)
                {
                    case LogsitzungStatus.None:
                    case LogsitzungStatus.Successfull:
                        lblSitzungErgebnis.Text = @"Vorgang erfolgreich abgeschlossen";
                        break;

                    case LogsitzungStatus.SuccessfulWithWarning:
                        lblSitzungErgebnis.Text = @"Vorgang mit Warnungen abgeschlossen";
                        break;

                    case LogsitzungStatus.Failure:
                        lblSitzungErgebnis.Text = @"Fehler: " + sitzung.Statusmeldung;
                        break;

                    case LogsitzungStatus.Cancelled:
                        lblSitzungErgebnis.Text = @"Vorgang wurde durch Benutzer abgebrochen";
                        break;

                    case LogsitzungStatus.Unknown:
                        lblSitzungErgebnis.Text = @"Vorgang läuft noch";
                        break;

                    default:
                        // Any status value outside the listed cases throws instead of leaving
                        // stale result text.
                        throw new ArgumentOutOfRangeException();
                }
            }
            else
            {
                lblSitzungName.Text = @"Keine Sitzung gewählt";
                lblSitzungZeitraum.Text = string.Empty;
                lblSitzungDurchgeführt.Text = string.Empty;
                lblSitzungDurchgeführtAuf.Text = string.Empty;
                lblSitzungErgebnis.Text = string.Empty;
            }
        }

        /// <summary>
        /// Hidden so the form designer does not write this property into generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal LogViewerDataSource DataSource
        {
            get => _dataSource;
            set
            {
                // Reassigning the same instance does nothing, including no tree rebuild.
                if (ReferenceEquals(value, _dataSource))
                {
                    return;
                }

                // Detaching from the old source stops it from triggering rebuilds of this tree.
                if (_dataSource != null)
                {
                    _dataSource.SitzungenChanged -= DataSourceOnSitzungenChanged;
                }
                _dataSource = value;
                ctrlFilter.DataSource = value?.Filter;

                if (_dataSource != null)
                {
                    // Removing before adding keeps this handler attached at most once.
                    _dataSource.SitzungenChanged -= DataSourceOnSitzungenChanged;
                    _dataSource.SitzungenChanged += DataSourceOnSitzungenChanged;
                }

                // Runs for null too, which clears the session nodes.
                RebuildTreeView();
            }
        }

        private void InitializetvStatusIcons()
        {
            // In design mode no images are added, so nodes show no icons there.
            if (DesignMode)
            {
                return;
            }

            tvStatusIcons.ImageSize = new System.Drawing.Size(16, 16);
            tvStatusIcons.ColorDepth = ColorDepth.Depth8Bit;
            // "none" is added first and so is index 0, the default ImageIndex and
            // SelectedImageIndex the designer gives tvMain.
            tvStatusIcons.Images.Add(@"none", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_0);
            tvStatusIcons.Images.Add(@"task-complete", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_1);
            tvStatusIcons.Images.Add(@"task-ongoing", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_2);
            tvStatusIcons.Images.Add(@"task-attempt", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_3);
            tvStatusIcons.Images.Add(@"task-reject", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_4);
            tvStatusIcons.Images.Add(@"task-attention", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_5);
            tvStatusIcons.Images.Add(@"log-error", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_6);
            tvStatusIcons.Images.Add(@"log-warning", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_7);
            tvStatusIcons.Images.Add(@"log-info", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_8);
            tvStatusIcons.Images.Add(@"log-debug", Properties.Resources.LogsitzungSelectorControl_tvStatusIcons_9);
        }

        private sealed class AmazonabgleichNodeInfo : IMasterDetailTreeViewNodeInfo
        {
            private readonly LogsitzungSelectorControl _parent;
            private readonly LogSitzungItem _sitzung;

            public AmazonabgleichNodeInfo(LogsitzungSelectorControl parent, LogSitzungItem sitzung)
            {
                _parent = parent;
                _sitzung = sitzung;
            }

            /// <summary>
            /// Every path returns the same shared control. Without a data source, the control's
            /// source is cleared and the detail labels are left unchanged. Otherwise the labels are
            /// updated and the entries filter is set before the entry source is handed to the
            /// control. A null session clears the filter's session.
            /// </summary>
            public Control GetControl()
            {
                if (_parent.DataSource == null)
                {
                    _parent._logeintragControl.DataSource = null;
                }
                else
                {
                    _parent.SetCurrentSitzung(_sitzung);
                    if (_sitzung != null)
                    {
                        _parent.DataSource.VcsSelfInvoiceEintraege.Filter.Sitzung = _sitzung.Entity;
                        _parent._logeintragControl.DataSource = _parent.DataSource.VcsSelfInvoiceEintraege;
                    }
                    else
                    {
                        _parent.DataSource.VcsSelfInvoiceEintraege.Filter.Sitzung = null;
                        _parent._logeintragControl.DataSource = _parent.DataSource.VcsSelfInvoiceEintraege;
                    }

                }

                return _parent._logeintragControl;
            }
        }
    }
}
