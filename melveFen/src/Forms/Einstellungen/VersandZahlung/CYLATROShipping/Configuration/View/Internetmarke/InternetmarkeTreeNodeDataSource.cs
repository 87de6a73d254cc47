/*
 * Builds the fixed tree of Internetmarke label types as a flat list, entirely in the constructor.
 * Two group nodes with ids 1000 and 2000 come first, followed by each label type attached to one
 * group through ParentNodeId. Child ids are derived from the enum values, so group ids and child
 * ids must all stay distinct for parents to resolve correctly.
 */
using System.Collections.Generic;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Internetmarke;

public class InternetmarkeTreeNodeDataSource : List<InternetmarkeTreeNode>
{
    public InternetmarkeTreeNodeDataSource()
    {
        // Fixed ids; as roots these nodes keep ParentNodeId 0.
        InternetmarkeTreeNode national =
            new(1000, CYLATROShippingResources.ShippingConfiguration_InternetmarkeTreeNodeDataSource_nationalTreeNode_Text);
        InternetmarkeTreeNode international = new
            (2000, CYLATROShippingResources.ShippingConfiguration_InternetmarkeTreeNodeDataSource_internationalTreeNode_Text);

        // Roots are added before their children, so a reader walking the list in order meets each
        // parent before the nodes that point to it.
        Add(national);
        Add(international);

        // Each child's display text comes from the label type's display attribute, not from the
        // resource file used for the groups.
        Add(new InternetmarkeTreeNode(national, InternetmarkeLabelTypes.Postkarte));
        Add(new InternetmarkeTreeNode(national, InternetmarkeLabelTypes.Standardbrief));
        Add(new InternetmarkeTreeNode(national, InternetmarkeLabelTypes.Großbrief));
        Add(new InternetmarkeTreeNode(national, InternetmarkeLabelTypes.Kompaktbrief));
        Add(new InternetmarkeTreeNode(national, InternetmarkeLabelTypes.Maxibrief));
        Add(new InternetmarkeTreeNode(national, InternetmarkeLabelTypes.MaxibriefPlusBZLUeber1000g));
        Add(new InternetmarkeTreeNode(national, InternetmarkeLabelTypes.MaxibriefPlusBis2000gIncMBf));
        Add(new InternetmarkeTreeNode(national, InternetmarkeLabelTypes.StreifbandzeitungBis50g));
        Add(new InternetmarkeTreeNode(national, InternetmarkeLabelTypes.Streifbandzeitung51gBis500g));
        Add(new InternetmarkeTreeNode(national, InternetmarkeLabelTypes.Streifbandzeitung501gBis1000g));
        Add(new InternetmarkeTreeNode(national, InternetmarkeLabelTypes.Warensendung));
        Add(new InternetmarkeTreeNode(national, InternetmarkeLabelTypes.Warensendung2000));

        // International label types hang under the 2000 group, and the order of these Add calls is
        // their order in the list.
        Add(new InternetmarkeTreeNode(international, InternetmarkeLabelTypes.PostkarteInternational));
        Add(new InternetmarkeTreeNode(international, InternetmarkeLabelTypes.StandardbriefInternational));
        Add(new InternetmarkeTreeNode(international, InternetmarkeLabelTypes.GroßbriefInternational));
        Add(new InternetmarkeTreeNode(international, InternetmarkeLabelTypes.KompaktbriefInternational));
        Add(new InternetmarkeTreeNode(international, InternetmarkeLabelTypes.Maxibrief1000International));
        Add(new InternetmarkeTreeNode(international, InternetmarkeLabelTypes.Maxibrief2000International));
        Add(new InternetmarkeTreeNode(international, InternetmarkeLabelTypes.BriefKilotarifInternational));
    }
}
