/*
 * Shows delivery orders as a flat list of tree nodes labelled with their order number, and reports
 * which order the user picks through ActionAuftragGewaehlt. Setting DataSource rebuilds both the
 * tree and the order-to-node map, then selects the first node. knotenFettdruck uses that map to
 * bold the nodes of the given orders after first returning every bold node to a regular font. Both
 * fonts are built lazily from the tree's font and disposed together with the control.
 */
using melveFen.ControllerClasses.DbObjectController;
using melveFen.Forms.Binder;
using talteNor.Actions;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Versand.Auslieferungsprozess.Controls
{
    public partial class AuslieferungsprozessAuftraegeControl : privaNix.cylatroUserControl
    {
        /// <summary>
        /// Fired from tvAuftraege_AfterSelect with the order stored in the selected node's Tag.
        /// </summary>
        public cylatroAction<LieferscheinCtrl> ActionAuftragGewaehlt;

        // Sonstiges
        private readonly Dictionary<LieferscheinCtrl, TreeNode> _dctTreeNodes;
        private Font _fntFett;
        private Font _fntNormal;
        private List<LieferscheinCtrl>  _lAuftraege;
        public List<LieferscheinCtrl> DataSource
        {
            get { return _lAuftraege; }
            set
            {
                // Old nodes are cleared before the new orders are added to the tree.
                _lAuftraege = value;
                tvAuftraege_Nodes.Clear();
                _dctTreeNodes.Clear();
                // A null list leaves the tree empty and the map cleared.
                if (DataSource != null)
                {
                    foreach(var a in DataSource)
                    {
                        var f = new TreeNode(a.Auftrag.cBestellNr);
                        f.Tag = a;
                        tvAuftraege_Nodes.Add(f);
                        // An order that appears twice in the list makes Dictionary.Add throw, with
                        // the tree already holding the node added just before.
                        _dctTreeNodes.Add(a, f);
                    }
                    // Selecting the first node goes through tvAuftraege_AfterSelect whenever the
                    // tree raises that event, so listeners can learn of the initial order.
                    if (DataSource.Any()) SelectNode(tvAuftraege_Nodes[0]);
                }
            }
        }

        private TreeNodeCollection tvAuftraege_Nodes
        {
            get { return tvAuftraege.Nodes; }
        }

        public AuslieferungsprozessAuftraegeControl()
        {
            ActionAuftragGewaehlt = new cylatroAction<LieferscheinCtrl>();
            _dctTreeNodes = new Dictionary<LieferscheinCtrl, TreeNode>();
            _lAuftraege = new List<LieferscheinCtrl>();
            InitializeComponent();
            Disposed += (s, e) => { _fntFett?.Dispose(); _fntNormal?.Dispose(); };
        }

        public void SelectNode(TreeNode oNode)
        {
            tvAuftraege.SelectedNode = oNode;
        }

        public void knotenFettdruck(IEnumerable<LieferscheinCtrl> lItems)
        {
            removeFettDruck();
            foreach (var x in lItems)
            {
                if (_fntFett == null) _fntFett = new Font(tvAuftraege.Font, FontStyle.Bold);
                // Each item must be an order in the current DataSource, otherwise the lookup
                // throws KeyNotFoundException.
                _dctTreeNodes[x].NodeFont = _fntFett;
            }
        }

        private void removeFettDruck()
        {
            // Only top-level nodes with an explicit bold NodeFont are reset; nodes with no
            // NodeFont already use the tree's font.
            var nodes = tvAuftraege.Nodes.Cast<TreeNode>().Where(x => x.NodeFont?.Bold == true);
            foreach (var k in nodes)
            {
                if (_fntNormal == null) _fntNormal = new Font(tvAuftraege.Font, FontStyle.Regular);
                k.NodeFont = _fntNormal;
            }
        }

        private void tvAuftraege_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every node is reset first, so only the newly selected node stays gray.
            foreach (TreeNode t in tvAuftraege_Nodes) t.BackColor = Color.White;
            e.Node.BackColor = Color.LightGray;
            ActionAuftragGewaehlt.Fire((LieferscheinCtrl)(e.Node.Tag));
        }
    }
}
