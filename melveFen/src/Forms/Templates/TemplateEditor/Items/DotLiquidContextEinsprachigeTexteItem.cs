/*
 * Supplies two code snippet entries that each insert a loop over the fields of a group: one loops
 * over all fields and one only over filled fields. Their factories create DotLiquidContextAllText
 * with false or true and the render data passed in, and run only when an entry is chosen. The map
 * is rebuilt on each call and returned through the base getter.
 */
using System;
using System.Collections.Generic;
using melveFen.ContextMenu;
using melveFen.Forms.Templates.Resources;
using prireTec.Templates.Renderer;

namespace melveFen.Forms.Templates.TemplateEditor.Items
{
    public class DotLiquidContextEinsprachigeTexteItem : DotLiquidContextMenuItem
    {
        public Type Type { get; set; }

        public override Dictionary<DotLiquidToolStripItem, Func<object>> GetToolStripCodeSnippets(Type type,
            IRenderData renderData)
        {
            // Type keeps the first non-null type it is given, so later calls with a different type
            // leave it unchanged; the base getter it is passed to does not use it.
            if (Type == null)
            {
                Type = type;
            }

            ToolStripCodeSnippets = new Dictionary<DotLiquidToolStripItem, Func<object>>();

            DotLiquidToolStripItem toolStripItem = new DotLiquidToolStripItem(
                "Schleife über Alle Felder",
                "Fügt einen Schleife über alle Felder dieser Gruppe ein");

            ToolStripCodeSnippets.Add(toolStripItem, () => { return new DotLiquidContextAllText(false, renderData); });

            DotLiquidToolStripItem toolStripItem2 =
                new DotLiquidToolStripItem(
                    "Schleife über Alle gefüllten Felder",
                    "Fügt einen Schleife über alle gefüllten Felder dieser Gruppe ein");

            ToolStripCodeSnippets.Add(toolStripItem2, () => { return new DotLiquidContextAllText(true, renderData); });

            return base.GetToolStripCodeSnippets(Type, renderData);
        }
    }
}
