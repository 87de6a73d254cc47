/*
 * Builds the marketplace navigation tree from the MarktplatzKnoten enum, placing each value whose
 * MarktplatzKnotenDataAttribute names a Parent under that parent's node, starting from
 * MarktplatzKnoten.Undefined as the root. The public entry point recurses through the private
 * builder and then expands the returned top-level nodes. Each candidate node passes through
 * IsNodeVisible, where a GlobalOptions flag can override the attribute's fixed visibility and a
 * feature flag can override both.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.FeatureFlags;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using melveFen.Forms.Marktplatzverwaltung.CommonClasses;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using prireTec.classes;

namespace melveFen.Forms.Marktplatzverwaltung.CommonModels
{
	internal static class MarktplatzKnotenTools
	{
         internal static IEnumerable<MarktplatzTreeNode> CreateTreeStructure()
        {
            // Top-level nodes are the enum values whose attribute Parent is Undefined; ExpandAll
            // opens each of them with its whole subtree.
            return CreateTreeStructure(MarktplatzKnoten.Undefined).Do(node => node.ExpandAll());
        }

        /// <summary>
        /// Precedence, last writer wins: attribute IsVisible, then a boolean GlobalOptions
        /// property, then the feature flag (optionally inverted); e.g. IsVisible true, option
        /// false, flag active gives true.
        /// </summary>
        private static bool IsNodeVisible(MarktplatzKnotenDataAttribute attribute)
        {
            var isVisible = attribute.IsVisible;

            if (attribute.VisibleByGlobalOptionsFlag != string.Empty)
            {
                var propertyName = attribute.VisibleByGlobalOptionsFlag;
                // GetValue is called with a null target, so the name must match a public static
                // property of GlobalOptions; a non-bool value leaves the earlier result unchanged.
                var propertyValue = typeof(GlobalOptions).GetProperty(propertyName)!.GetValue(null, null);
                if (propertyValue is bool value)
                {
                    isVisible = value;
                }
            }

            // The feature flag is consulted only when both the flag type and field name are set
            // and an IFeatureFlagService resolves; otherwise the earlier result stands.
            if (attribute.FeatureFlagTyp != null && attribute.VisibleByFeatureFlag != null && ObjectExtensions.DefaultDependencyResolver.TryGetInstance(out IFeatureFlagService? featureFlags))
            {
                var propertyValue = attribute.FeatureFlagTyp.GetField(attribute.VisibleByFeatureFlag, BindingFlags.Static | BindingFlags.Public)!.GetValue(null);
                isVisible = featureFlags.IsFeatureActivated((FeatureFlag)propertyValue!);
                // Inversion applies only to the feature flag result, never to IsVisible or the
                // GlobalOptions value.
                if (attribute.InvertFeatureFlagVisible)
                {
                    isVisible = !isVisible;
                }
            }

            return isVisible;
        }

        private static IEnumerable<MarktplatzTreeNode> CreateTreeStructure(MarktplatzKnoten parentKnoten)
        {
            // Enum values without the attribute are skipped; a hidden node is dropped with its
            // entire subtree, because recursion only descends from nodes that were kept.
            var treeNodes = typeof(MarktplatzKnoten)
                .GetEnumValues()
                .OfType<MarktplatzKnoten>()
                .Select(knoten => new { knoten, attr = EnumHelper.GetCustomAttribute<MarktplatzKnotenDataAttribute>(knoten) })
                .Where(t => t.attr != null && t.attr.Parent == parentKnoten)
                .Where(t => IsNodeVisible(t.attr))
                .Select(t => new MarktplatzTreeNode(t.knoten))
                .ToArray();

            foreach (var treeNode in treeNodes)
            {
                // Recursion ends only if the Parent links form no cycle; OfType converts to
                // TreeNode[] as Nodes.AddRange requires.
                var children = CreateTreeStructure(treeNode.MarktplatzKnoten).OfType<TreeNode>().ToArray();
                treeNode.Nodes.AddRange(children);
            }

            return treeNodes;
        }
    }
}
