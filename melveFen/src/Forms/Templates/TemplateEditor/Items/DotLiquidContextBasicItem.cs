/*
 * Builds the code snippets offered for a value in the template editor. A visibility code block is
 * offered when the IsFilled filter can take the value's type, and a loop is offered when the value
 * is an indexable list. Filters and snippets are then taken from the base class with the type
 * stored on the first call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using melveFen.ContextMenu;
using melveFen.Forms.Templates.Resources;
using prireTec.Templates.Renderer;
using melveFen.Classes.Templates.Filter;

namespace melveFen.Forms.Templates.TemplateEditor.Items
{
    internal class DotLiquidContextBasicItem : DotLiquidContextMenuItem
    {
        public Type Type { get; set; }

        public override Dictionary<DotLiquidToolStripItem, Func<object>> GetToolStripCodeSnippets(Type type, IRenderData renderData)
        {
            // Only the first call sets Type, and later calls reuse it.
            if (Type == null)
            {
                Type = type;
            }

            ToolStripCodeSnippets = new Dictionary<DotLiquidToolStripItem, Func<object>>();
            var textFilterType = typeof(TextFilters);
            // Both conditions are needed: TextFilters must be registered in the render data, and
            // it must have an IsFilled method with a parameter of exactly the passed type, not a
            // base type or interface of it.
            if (renderData.Filters.Contains(textFilterType) &&
                  textFilterType.GetMethods()
                                .Any(method => method.Name.Equals("IsFilled")
                                               && method.GetParameters()
                                                       .Any(param => param.ParameterType == type)))
            {
                var toolStripMenuItem = new DotLiquidToolStripItem(TemplatesResources.DotLiquidContextBasicAttribute_ToolStripItemCodeblock_Text, TemplatesResources.DotLiquidContextBasicAttribute_ToolStripItemCodeblock_Description);
                ToolStripCodeSnippets.Add(toolStripMenuItem, () => new DotLiquidContextVisiblity(Type, renderData));
            }

            //Wenn Liste
            if (typeof(IEnumerable).IsAssignableFrom(Type) &&
                Type.GetProperty("Item") != null &&
                typeof(IDictionary).IsAssignableFrom(Type) == false)
            {
                var toolStripMenuItem = new DotLiquidToolStripItem(TemplatesResources.DotLiquidContextBasicAttribute_ToolStripItemSchleife_Text, TemplatesResources.DotLiquidContextBasicAttribute_ToolStripItemSchleife_Description);
                ToolStripCodeSnippets.Add(toolStripMenuItem, () => new DotLiquidContextEnumerable(Type, renderData));
            }

            return base.GetToolStripCodeSnippets(Type, renderData);
        }

        /// <summary>
        /// The passed type is ignored in favour of the stored Type.
        /// </summary>
        public override List<DotLiquidToolStripItem> GetToolStripFilters(Type type, IRenderData renderData)
        {
            return base.GetToolStripFilters(Type, renderData);
        }
    }
}
