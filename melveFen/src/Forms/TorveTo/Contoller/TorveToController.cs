/*
 * Builds a navigation subtree for a host tree: a root node showing a hosted WPF overview, plus
 * log, error and billing child nodes whose presence depends on the current login.
 * RegisterDraderioLagerUi must run on the UI thread. It captures that thread's synchronization
 * context, creates the nodes and their controllers, adds the root to the host, and registers the
 * log and billing forms as serializable. It then builds the children once from Login.Current and
 * subscribes to throttled login changes. RebuildTree marshals every change back onto the captured
 * context, and RefreshSelected reloads the view behind whichever child node is selected.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Forms.Integration;
using melveFen.Forms.TorveTo.Forms;
using melveFen.Forms.Umlagerung.Uebersicht;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio;
using CYLATRO.Wawi.FulfillmentNetwork.UI.Contracts.Draderio;
using CYLATRO.Wawi.FulfillmentNetwork.UI.Contracts;
using WindowsTreeNode = System.Windows.Forms.TreeNode;

namespace melveFen.Forms.TorveTo.Contoller
{
    public sealed class TorveToController 
    {
        /// <summary>
        /// Single shared instance, created on first read of Instance.
        /// </summary>
        private static TorveToController _instance;
        /// <summary>
        /// RebuildTree sends every tree change through this, so it has to be set by
        /// RegisterDraderioLagerUi before any rebuild.
        /// </summary>
        private SynchronizationContext _syncContext;       // capture UI context once
        /// <summary>
        /// Login-change subscription; UnregisterDraderioLagerUi disposes it.
        /// </summary>
        private IDisposable _loginSub;
        /// <summary>
        /// The nodes are kept in fields so RebuildTree can re-attach the same instances after
        /// clearing the root's children.
        /// </summary>
        private WindowsTreeNode _rootNode;
        private WindowsTreeNode _logNode;
        private WindowsTreeNode _errorNode;
        private WindowsTreeNode _billingNode;
        private LogbuchController _logController;
        private AbrechnungController _abrechnungsController;
        /// <summary>
        /// Kept so RefreshSelected can ask the error view to reload its data.
        /// </summary>
        private IWpfUi _errorNodeUi;
        
        public void RegisterDraderioLagerUi(ITreeHost treeHost)
        {
            // SynchronizationContext.Current is null on a thread without a UI message loop, so a
            // call from a background thread throws here before anything is built.
            _syncContext = SynchronizationContext.Current
                           ?? throw new InvalidOperationException("This must be called from the main UI thread");

            // --- 1. Create & register root node + WPF view ---
            var overviewControl = CreateHostedWpfForm((UIElement)LagerService.CreateOverviewView());

            // The root goes into the host without children; RebuildTree attaches them further
            // down.
            WindowsTreeNode rootNode = CreateRootNode(overviewControl);

            treeHost.AddNode(rootNode);
            
            // Child nodes
            this._logController = new LogbuchController(new FormBase
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                AutoSize = true,
                Name = "CylatroFulfillmentLogbuch"
            });
            var historyNode = CreateLogNode(_logController.FulfillmentNetworkForm);
            
            // The log form is registered with the host as serializable; the error view is not
            // registered.
            treeHost.RegisterSerializableControl(_logController.FulfillmentNetworkForm);

            this._errorNodeUi = LagerService.CreateErrorNodeUi();
            var errorNodeControl = CreateHostedWpfForm((UIElement)this._errorNodeUi.View);
            // The error node is stored in its field right away, while the other nodes are stored
            // below; all four fields must be set before the first RebuildTree.
            this._errorNode = CreateErrorNode(errorNodeControl);
            
            this._abrechnungsController = new AbrechnungController(new FormBase
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                AutoSize = true,
                Name = "CylatroFulfillmentAbrechnung"
            });
            var billingNode = CreateAbrechnungsNode(_abrechnungsController.FulfillmentNetworkForm);
            
            treeHost.RegisterSerializableControl(_abrechnungsController.FulfillmentNetworkForm);
            
            this._rootNode = rootNode;
            this._logNode = historyNode;
            this._billingNode = billingNode;

            // Login.Current may be null, which leaves the root with no children until a login
            // arrives.
            RebuildTree(Login.Current); // Create the login dependent parts of the tree

            // A burst of login changes within 50 ms becomes a single rebuild with the last value.
            // Throttle emits on a scheduler thread rather than the UI thread, which is why
            // RebuildTree uses Send.
            _loginSub = Login.Changes.Throttle(TimeSpan.FromMilliseconds(50)).Subscribe(RebuildTree);
        }

        public void UnregisterDraderioLagerUi()
        {
            // Only the subscription ends here; the nodes stay in the host tree as last built.
            _loginSub?.Dispose();
        }
        
        public static TorveToController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TorveToController();
                }
                return _instance;
            }
        }

        private void RebuildTree(CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.ILoginInfo info)
        {
            // Send blocks the notifying thread until the delegate has run on the UI thread.
            _syncContext.Send(_ =>
            {
                // Clearing first means repeated rebuilds never add a child twice.
                _rootNode.Nodes.Clear();
                // With no login, the root stays empty. A login with IsFulfiller false gives two
                // children (log, error); with IsFulfiller true it gives three.
                if (info is not null)
                {
                    _rootNode.Nodes.Add(_logNode);
                    _rootNode.Nodes.Add(_errorNode);
                }
                // show only to DRADERIO users
                if (info?.IsFulfiller == true)
                {
                    _rootNode.Nodes.Add(_billingNode);
                }
                _rootNode.ExpandAll();
            }, null);
        }

        private WindowsTreeNode CreateRootNode(System.Windows.Forms.Control content)
        {
            // The content control is stored in Tag. The caption comes from resources, passed to
            // the constructor and set again through Text.
            return new WindowsTreeNode(Properties.Resources.TorveToController_RootNode_Text)
            {
                ImageKey = "CYLATRO.png",
                Name = "tnTorveTo",
                SelectedImageKey = "CYLATRO.png",
                Text = Properties.Resources.TorveToController_RootNode_Text,
                Tag = content
            };
        }
        
        private WindowsTreeNode CreateLogNode(System.Windows.Forms.Control content)
        {
            return new WindowsTreeNode(Properties.Resources.TorveToController_Lognode_Text)
            {
                ImageKey = "LogBuch (2).png",
                Name = "tnCylatroFulfillmentLogNode",
                SelectedImageKey = "LogBuch (2).png",
                Text = Properties.Resources.TorveToController_Lognode_Text,
                Tag = content
            };
        }

        private WindowsTreeNode CreateErrorNode(System.Windows.Forms.Control content)
        {
            return new WindowsTreeNode(Properties.Resources.TorveToController_ErrorNode_Text)
            {
                ImageKey = "CYLATRO.png",
                Name = "tnCylatroFulfillmentVorgaengeNode",
                SelectedImageKey = "CYLATRO.png",
                Text = Properties.Resources.TorveToController_ErrorNode_Text,
                Tag = content
            };
        }

        private WindowsTreeNode CreateAbrechnungsNode(System.Windows.Forms.Control content)
        {
            return new WindowsTreeNode(Properties.Resources.TorveToController_AbrechnungsNode_Text)
            {
                ImageKey = "DRADERIO-Abrechnung.png",
                Name = "tnCylatroFulfillmentAbrechnung",
                SelectedImageKey = "DRADERIO-Abrechnung.png",
                Text = Properties.Resources.TorveToController_AbrechnungsNode_Text,
                Tag = content
            };
        }
        
        /// <summary>
        /// ElementHost lets a WPF element sit inside WinForms, filling whatever area it is docked
        /// into.
        /// </summary>
        private ElementHost CreateHostedWpfForm(UIElement wpfContent)
        {
            return new ElementHost
            {
                Child = wpfContent,
                Dock = System.Windows.Forms.DockStyle.Fill,
                AutoSize = true
            };
        }

        public void RefreshSelected()
        {
            // The null checks let this run safely before registration, when no nodes exist yet.
            if (_logNode is not null && _logNode.IsSelected)
            {
                this._logController.Refresh();
            }
            
            if (_billingNode is not null && _billingNode.IsSelected)
            {
                this._abrechnungsController.Refresh();
            }
            
            if (_errorNode is not null && _errorNode.IsSelected)
            {
                this._errorNodeUi?.RefreshData();
            }
        }
    }
}
