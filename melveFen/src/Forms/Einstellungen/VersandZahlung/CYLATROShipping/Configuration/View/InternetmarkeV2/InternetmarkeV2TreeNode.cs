/*
 * Builds a fixed two-level tree of Internetmarke label types for a tree or list view, with a
 * national and an international root node and one child node per label type. Each node stores its
 * own id and its parent's id rather than object references, so the data source is a flat list that
 * is linked only through these ids. A child's id and display text both come from its label type
 * value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.InternetmarkeV2
{
    /// <summary>
    /// Root nodes keep ParentNodeId at its default of 0, and that is the only thing that sets them
    /// apart from child nodes.
    /// </summary>
    public class InternetmarkeV2TreeNode:ITreeViewNode
    {
        /// <summary>
        /// Nodes built with the name-only constructors keep the enum's default value here, so a
        /// root node cannot be told apart by this property.
        /// </summary>
        public InternetmarkeV2LabelTypes InternetmarkeV2LabelType { get; private set; }

        public InternetmarkeV2TreeNode(int nodeId, string name)
        {
            this.NodeId = nodeId;
            this.DisplayName = name;
        }

        /// <summary>
        /// The parent must not be null, because its NodeId is read at once; only that id is kept,
        /// not the parent object.
        /// </summary>
        public InternetmarkeV2TreeNode(int nodeId, string name, InternetmarkeV2TreeNode parent)
        {
            this.NodeId = nodeId;
            this.ParentNodeId = parent.NodeId;
            this.DisplayName = name;
        }
        
        public InternetmarkeV2TreeNode(InternetmarkeV2TreeNode parent, InternetmarkeV2LabelTypes InternetmarkeV2LabelType)
        {
            this.InternetmarkeV2LabelType = InternetmarkeV2LabelType;
            // A label type whose value is 5 gets NodeId 6. A label type with value 999 or 1999
            // would get the same id as one of the root nodes.
            this.NodeId = (int)InternetmarkeV2LabelType +1;
            this.ParentNodeId = parent.NodeId;
            // The text shown comes from the enum member's display attribute, not from a resource
            // string like the root nodes use.
            this.DisplayName = EnumHelper.GetEnumDisplayAttributeName(InternetmarkeV2LabelType);
        }
        
        public int NodeId { get; private set; }
        public int ParentNodeId { get; private set; }
        
        /// <summary>
        /// This is the only property shown as the "Name" column, and it cannot be edited in the
        /// view.
        /// </summary>
        [ListViewColumn("Name", Width = -1, IsEditable = false)]
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// The constructor fills the list with a fixed set of nodes, and the order in which they are
    /// added is the order of the list.
    /// </summary>
    public class InternetmarkeV2TreeNodeDataSource:  List<InternetmarkeV2TreeNode>
    {

        public InternetmarkeV2TreeNodeDataSource()
        {
            // The root nodes use fixed ids 1000 and 2000, and every child copies one of these into
            // its ParentNodeId.
            var nationaleRootNode = new InternetmarkeV2TreeNode(1000,CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2TreeNodeDataSource_nationalTreeNode_Text);
            var internationalRootNode = new InternetmarkeV2TreeNode(2000,CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2TreeNodeDataSource_internationalTreeNode_Text);

            this.Add(nationaleRootNode);
            this.Add(internationalRootNode);
            

            // nationale Labelarten
            this.Add(new InternetmarkeV2TreeNode(nationaleRootNode,InternetmarkeV2LabelTypes.Postkarte));
            // Every node from here to the international block is a child of the national root.
            this.Add(new InternetmarkeV2TreeNode(nationaleRootNode,InternetmarkeV2LabelTypes.Standardbrief));
            this.Add(new InternetmarkeV2TreeNode(nationaleRootNode,InternetmarkeV2LabelTypes.Großbrief));
            this.Add(new InternetmarkeV2TreeNode(nationaleRootNode,InternetmarkeV2LabelTypes.Kompaktbrief));
            this.Add(new InternetmarkeV2TreeNode(nationaleRootNode,InternetmarkeV2LabelTypes.Maxibrief));
            this.Add(new InternetmarkeV2TreeNode(nationaleRootNode,InternetmarkeV2LabelTypes.MaxibriefPlusBZLUeber1000g));
            this.Add(new InternetmarkeV2TreeNode(nationaleRootNode,InternetmarkeV2LabelTypes.MaxibriefPlusBis2000gIncMBf));
            this.Add(new InternetmarkeV2TreeNode(nationaleRootNode,InternetmarkeV2LabelTypes.StreifbandzeitungBis50g));
            this.Add(new InternetmarkeV2TreeNode(nationaleRootNode,InternetmarkeV2LabelTypes.Streifbandzeitung51gBis500g));
            this.Add(new InternetmarkeV2TreeNode(nationaleRootNode,InternetmarkeV2LabelTypes.Streifbandzeitung501gBis1000g));
            this.Add(new InternetmarkeV2TreeNode(nationaleRootNode,InternetmarkeV2LabelTypes.Warensendung));
            this.Add(new InternetmarkeV2TreeNode(nationaleRootNode,InternetmarkeV2LabelTypes.Warensendung2000));
 
            // internationale Labelarten
            this.Add(new InternetmarkeV2TreeNode(internationalRootNode,InternetmarkeV2LabelTypes.PostkarteInternational));
            // Every node from here on is a child of the international root and gets its own
            // enum-based id.
            this.Add(new InternetmarkeV2TreeNode(internationalRootNode,InternetmarkeV2LabelTypes.StandardbriefInternational));
            this.Add(new InternetmarkeV2TreeNode(internationalRootNode,InternetmarkeV2LabelTypes.GroßbriefInternational));
            this.Add(new InternetmarkeV2TreeNode(internationalRootNode,InternetmarkeV2LabelTypes.KompaktbriefInternational));
            this.Add(new InternetmarkeV2TreeNode(internationalRootNode,InternetmarkeV2LabelTypes.Maxibrief1000International));
            this.Add(new InternetmarkeV2TreeNode(internationalRootNode,InternetmarkeV2LabelTypes.Maxibrief2000International));
            this.Add(new InternetmarkeV2TreeNode(internationalRootNode,InternetmarkeV2LabelTypes.BriefKilotarifInternational));
        }

    }
}
