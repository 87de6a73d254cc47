/*
 * Builds two code snippet entries for a group, one looping over all its fields and one over only
 * the filled fields. Here the factories create DotLiquidContextAllMehrsprachig instead of
 * DotLiquidContextAllText, passing false or true with the captured render data. The map is
 * replaced on each call and returned through the base getter.
 */
using System;
using System.Collections.Generic;
using melveFen.ContextMenu;
using melveFen.Forms.Templates.Resources;
using prireTec.Templates.Renderer;

namespace melveFen.Forms.Templates.TemplateEditor.Items
{
    internal class DotLiquidContextMenuGruppItem : DotLiquidContextMenuItem
    {
        public Type Type { get; set; }

        public override Dictionary<DotLiquidToolStripItem, Func<object>> GetToolStripCodeSnippets(Type type,
            IRenderData renderData)
        {
            // Type is set only while it is still null, so the first type given stays; the base
            // call ignores it.
            if (Type == null)
            {
                Type = type;
            }

            ToolStripCodeSnippets = new Dictionary<DotLiquidToolStripItem, Func<object>>();

            DotLiquidToolStripItem toolStripItem = new DotLiquidToolStripItem(
                "Schleife über Alle Felder",
                "Fügt einen Schleife über alle Felder dieser Gruppe ein");

            ToolStripCodeSnippets.Add(toolStripItem,
                () => { return new DotLiquidContextAllMehrsprachig(false, renderData); });

            DotLiquidToolStripItem toolStripItem2 =
                new DotLiquidToolStripItem(
                    "Schleife über Alle gefüllten Felder",
                    "Fügt einen Schleife über alle gefüllten Felder dieser Gruppe ein");

            ToolStripCodeSnippets.Add(toolStripItem2,
                () => { return new DotLiquidContextAllMehrsprachig(true, renderData); });

            return base.GetToolStripCodeSnippets(Type, renderData);
        }
    }
}
