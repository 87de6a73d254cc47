/*
 * Models one tree-view row that links to its parent by id, not by reference; root nodes leave
 * ParentNodeId at 0.
 */
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Internetmarke;

public class InternetmarkeTreeNode : ITreeViewNode
{
    /// <summary>
    /// Left at the enum default by the two id-and-name constructors.
    /// </summary>
    public InternetmarkeLabelTypes InternetmarkeLabelType { get; private set; }

    public InternetmarkeTreeNode(int nodeId, string name)
    {
        NodeId = nodeId;
        DisplayName = name;
    }

    public InternetmarkeTreeNode(int nodeId, string name, InternetmarkeTreeNode parent)
    {
        NodeId = nodeId;
        // Only the parent's id is kept, so the parent must already have its NodeId set.
        ParentNodeId = parent.NodeId;
        DisplayName = name;
    }

    public InternetmarkeTreeNode(InternetmarkeTreeNode parent, InternetmarkeLabelTypes internetmarkeLabelType)
    {
        InternetmarkeLabelType = internetmarkeLabelType;
        // A label type with value 5 gets NodeId 6, so no label node takes id 0, the ParentNodeId
        // that roots keep.
        NodeId = (int)internetmarkeLabelType + 1;
        ParentNodeId = parent.NodeId;
        DisplayName = EnumHelper.GetEnumDisplayAttributeName(internetmarkeLabelType);
    }

    public int NodeId { get; private set; }

    public int ParentNodeId { get; private set; }

    [ListViewColumn("Name", Width = -1, IsEditable = false)]
    public string DisplayName { get; set; }
}
