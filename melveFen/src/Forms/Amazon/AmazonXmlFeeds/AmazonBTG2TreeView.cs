/*
 * Builds a WinForms category tree for one platform from the cylatroPf_amazon_xml_kat table. Init
 * first loads every row with a nonzero kIDParent into katList, grouped by parent id. It then loads
 * the root rows (kIDParent = 0), hangs each under an unnamed root node, and lets AddSubNodes
 * recurse through katList to attach children. Every node shows cName and carries kBrowseNode as a
 * string in Tag. AddSubNodes only finds children after Init has filled katList for the same
 * platform.
 */
using System.Collections.Generic;
using prireTec.classes.solsaTec;
using System.Diagnostics;
using lormeDor;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds {
    public class AmazonBTG2TreeView {
        /// <summary>
        /// Child categories keyed by their parent's kID, rebuilt on each Init call.
        /// </summary>
        Dictionary<int, cylatroPf_amazon_xml_katList> katList;

        public AmazonBTG2TreeView() {
            katList = new Dictionary<int, cylatroPf_amazon_xml_katList>();
        }
        public System.Windows.Forms.TreeNode Init(string nPlattform) {
            Debug.WriteLine(string.Format("[melveFen.Forms.Amazon.AmazonXMLFeeds.AmazonBTG2TreeView] Build Treeview fir die Plattform: {0}", nPlattform));

            System.Windows.Forms.TreeNode nRoot = new System.Windows.Forms.TreeNode();
            cylatroPf_amazon_xml_katList nList = new cylatroPf_amazon_xml_katList();
            // Clearing drops children from an earlier platform, so trees of different platforms
            // never mix.
            katList.Clear();
            nList.fillListFromDB("SELECT * FROM cylatroPf_amazon_xml_kat WHERE kIDParent <> 0 AND cPlattform = @p1", true, new prireTec.pelriTix("@p1", nPlattform));

            foreach (var item in nList) {
                // The first child seen for a parent creates that parent's list, and later siblings
                // are appended in query order.
                if (!katList.ContainsKey(item.kIDParent))
                    katList.Add(item.kIDParent, new cylatroPf_amazon_xml_katList() { });

                katList[item.kIDParent].Add(item);
            }
            nList.fillListFromDB("SELECT * FROM cylatroPf_amazon_xml_kat WHERE kIDParent = 0 AND cPlattform = @p1", true, new prireTec.pelriTix("@p1", nPlattform));

            foreach (var item in nList) {
                var mTreeNode = new System.Windows.Forms.TreeNode(item.cName);
                mTreeNode.Tag = item.kBrowseNode.ToString();
                nRoot.Nodes.Add(mTreeNode);
                AddSubNodes(item, mTreeNode);
            }
            return nRoot;
        }

        public System.Windows.Forms.TreeNode AddSubNodes(cylatroPf_amazon_xml_kat oKat, System.Windows.Forms.TreeNode tn) {
            // Existing children are removed first, so calling this again on a built node rebuilds
            // its subtree rather than duplicating it.
            tn.Nodes.Clear();

            // A category with no entry in katList is a leaf and keeps an empty Nodes collection.
            if (katList.ContainsKey(oKat.kID)) {
                var list = katList[oKat.kID];
                foreach (var item in list) {
                    var mTreeNode = new System.Windows.Forms.TreeNode(item.cName);
                    mTreeNode.Tag = item.kBrowseNode.ToString();
                    tn.Nodes.Add(mTreeNode);
                    AddSubNodes(item, mTreeNode);
                }
            }
            return tn;
        }

    }
}
