/*
 * Offers a single menu entry that deletes a custom text. It acts only when renderData is an
 * EbayVorlageRenderData whose Vorgang is an EbayItem and the entry's Tag holds a TreeNode. In that
 * case it removes the text named by the node's Name from the repository, and then removes the node
 * from its parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.ContextMenu;
using melveFen.Forms.Templates.Resources;
using melveFen.Models.PropertyProxy.EbayItem;
using prireTec.Templates.Renderer;

namespace melveFen.Forms.Templates.TemplateEditor.Items
{
    internal class DotLiquidContextDeleteCustomTextItem : DotLiquidContextMenuItem
    {
        private EbayItem _ebayItem;

        public override Dictionary<DotLiquidToolStripItem, Func<object>> GetToolStripItems(Type type,
            IRenderData renderData)
        {
            // A new map is built on each call, so entries from an earlier call are not kept; the
            // action captures renderData and the entry and reads the Tag only when it is chosen.
            ToolStripItems = new Dictionary<DotLiquidToolStripItem, Func<object>>();

            DotLiquidToolStripItem toolStripMenuItem =
                new DotLiquidToolStripItem(
                    TemplatesResources.DotLiquidContextDeleteCustomTextAttribute_ToolStripItemText,
                    TemplatesResources.DotLiquidContextDeleteCustomTextAttribute_ToolStripItemDescription);
            ToolStripItems.Add(toolStripMenuItem, () =>
            {
                if (renderData is EbayVorlageRenderData ebayRenderData)
                {
                    _ebayItem = ebayRenderData.Vorgang as EbayItem;
                    TreeNode selected = toolStripMenuItem.Tag as TreeNode;
                    if (selected != null && _ebayItem != null)
                    {
                        // _ebayItem is null when Vorgang is no EbayItem, and nothing is then
                        // deleted.
                        _ebayItem.TexteFactory.HtmlTemplateTagRepository.DeleteText(selected.Name);
                        selected.Parent.Nodes.Remove(selected);
                    }
                }

                // Returns null because the action works only through its side effects.
                return null;
            });

            return ToolStripItems;
        }
    }
}
