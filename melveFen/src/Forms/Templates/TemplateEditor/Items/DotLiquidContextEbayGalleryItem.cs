/*
 * Fills the code snippet map from a gallery selector built when the menu is created. It reads the
 * Vorgang variable from the render data, asks type for a public constructor matching that value's
 * runtime type and invokes it. If the result is an ICodeBlocksGallerySelector, each of its
 * CodeBlocks entries is copied into the map. Without such a constructor, or when the result is of
 * another type, the map stays empty, and every path returns it through the base getter.
 */
using System;
using System.Collections.Generic;
using melveFen.ContextMenu;
using melveFen.Forms.Templates.Resources;
using melveFen.Models.PropertyProxy.EbayItem;
using prireTec.Templates.Renderer;
using prireTec.Templates.Style;
using TableColumn = prireTec.Templates.Style.TableColumn;

namespace melveFen.Forms.Templates.TemplateEditor.Items
{
    internal class DotLiquidContextEbayGalleryItem : DotLiquidContextMenuItem
    {
        public override Dictionary<DotLiquidToolStripItem, Func<object>> GetToolStripCodeSnippets(Type type,
            IRenderData renderData)
        {
            ToolStripCodeSnippets = new Dictionary<DotLiquidToolStripItem, Func<object>>();
            var code = renderData.Variables.Get("Vorgang");
            var constructorInfo = type.GetConstructor(new[] { code.GetType(), });
            if (constructorInfo != null)
            {
                var classinstance = constructorInfo.Invoke(new[] { code, }) as ICodeBlocksGallerySelector;
                if (null == classinstance)
                {
                    return base.GetToolStripCodeSnippets(type, renderData);
                }

                foreach (KeyValuePair<DotLiquidToolStripItem, Func<object>> dotLiquidToolStripItem in classinstance
                             .CodeBlocks)
                {
                    // Dictionary.Add throws ArgumentException if two CodeBlocks entries share the
                    // same key.
                    ToolStripCodeSnippets.Add(dotLiquidToolStripItem.Key, dotLiquidToolStripItem.Value);
                }
            }

            return base.GetToolStripCodeSnippets(type, renderData);
        }
    }
}
