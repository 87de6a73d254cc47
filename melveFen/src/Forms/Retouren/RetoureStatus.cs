/*
 * Shows the return statuses as a two-level tree built from DataSource. The user can rename a node
 * in place, and each button click raises an event carrying the selected status. The status objects
 * are changed directly: a label edit sets cName at once. After each event handler runs, the tree
 * is rebuilt from the same DataSource so the handler's changes appear, and the status that was
 * acted on is selected again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace melveFen.Forms.Retouren
{
    /// <summary>
    /// The return statuses (tRTMStatus): the top-level statuses with their sub-statuses in position order. A status is
    /// renamed in the tree; the buttons hand the selected status to the controller (<see cref="Classes.Retouren.Einstellungen.RetoureStatusController"/>),
    /// which adds a sub-status, moves one up or down, removes it or loads its workflow; OK saves what was changed.
    /// </summary>
    public class RetoureStatus : talteNor.cylatroForm.cylatroForm
    {
        private brireRix<cylatroRtmstatus> _dataSource;
        private TreeView tvStatus;

        public RetoureStatus()
        {
            InitializeComponent();
        }

        public brireRix<cylatroRtmstatus> DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Anzeigen(null);
            }
        }

        public event Action<cylatroRtmstatus> NeuerStatus;
        public event Action<cylatroRtmstatus> PositionHoch;
        public event Action<cylatroRtmstatus> PositionRunter;
        public event Action<cylatroRtmstatus> StatusLoeschen;
        public event Action<cylatroRtmstatus> WorkflowLaden;

        /// <summary>Fills the tree anew, the sub-statuses by position, and selects the status given.</summary>
        private void Anzeigen(cylatroRtmstatus oAuswahl)
        {
            tvStatus.BeginUpdate();
            tvStatus.Nodes.Clear();
            // A null DataSource gives an empty tree. Only direct children are added, so deeper
            // levels never appear.
            foreach (cylatroRtmstatus oStatus in _dataSource ?? Enumerable.Empty<cylatroRtmstatus>())
            {
                TreeNode oKnoten = tvStatus.Nodes.Add(oStatus.cName);
                oKnoten.Tag = oStatus;
                foreach (cylatroRtmstatus oUnterstatus in oStatus.Children.OrderBy(s => s.nPos))
                    oKnoten.Nodes.Add(new TreeNode(oUnterstatus.cName) { Tag = oUnterstatus });
            }
            tvStatus.ExpandAll();
            tvStatus.EndUpdate();
            // Matches by reference over the top nodes and their children. With null, or with a
            // status no longer in the data, nothing is selected.
            tvStatus.SelectedNode = tvStatus.Nodes.Cast<TreeNode>().SelectMany(k => new[] { k }.Concat(k.Nodes.Cast<TreeNode>()))
                .FirstOrDefault(k => k.Tag == oAuswahl);
        }

        /// <param name="bNurUnterstatus">Only for a sub-status: the controller moves a status among its parent's children.</param>
        private void Ausloesen(Action<cylatroRtmstatus> aEreignis, bool bNurUnterstatus = false)
        {
            // Nothing happens without a selected status. Moves are also ignored on a top-level
            // node.
            if (!(tvStatus.SelectedNode?.Tag is cylatroRtmstatus oStatus) || (bNurUnterstatus && tvStatus.SelectedNode.Parent == null))
                return;
            aEreignis?.Invoke(oStatus);
            // The tree is rebuilt even when no handler is attached.
            Anzeigen(oStatus);
        }

        /// <summary>
        /// A cancelled label edit (Label null) leaves cName unchanged. Every action button goes
        /// through Ausloesen.
        /// </summary>
        private void InitializeComponent()
        {
            tvStatus = new TreeView { Dock = DockStyle.Fill, HideSelection = false, LabelEdit = true, Name = nameof(tvStatus) };
            tvStatus.AfterLabelEdit += (sender, e) =>
            {
                if (e.Label != null && e.Node.Tag is cylatroRtmstatus oStatus)
                    oStatus.cName = e.Label;
            };
            var pnlAktionen = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 150, FlowDirection = FlowDirection.TopDown };
            foreach (var oAktion in new (string cName, string cText, Action aKlick)[]
            {
                ("btnNeuerStatus", "Neuer Unterstatus", () => Ausloesen(NeuerStatus)),
                ("btnHoch", "Nach oben", () => Ausloesen(PositionHoch, true)),
                ("btnRunter", "Nach unten", () => Ausloesen(PositionRunter, true)),
                ("btnLoeschen", "Löschen", () => Ausloesen(StatusLoeschen)),
                ("btnWorkflow", "Workflow laden", () => Ausloesen(WorkflowLaden))
            })
            {
                var btnAktion = new Button { Name = oAktion.cName, Text = oAktion.cText, Width = 140 };
                btnAktion.Click += (sender, e) => oAktion.aKlick();
                pnlAktionen.Controls.Add(btnAktion);
            }
            var btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Width = 90 };
            var btnAbbrechen = new Button { Name = "btnAbbrechen", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Width = 90 };
            var pnlFuss = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            pnlFuss.Controls.AddRange(new Control[] { btnAbbrechen, btnOK });
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            Controls.Add(tvStatus);
            Controls.Add(pnlAktionen);
            Controls.Add(pnlFuss);
            ClientSize = new System.Drawing.Size(520, 420);
            Name = nameof(RetoureStatus);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Retourenstatus";
        }
    }
}
