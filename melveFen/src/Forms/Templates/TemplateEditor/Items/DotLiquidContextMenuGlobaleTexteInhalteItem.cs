/*
 * Builds two code snippet entries, one for a loop over all fields of the group and one for a loop
 * over only the filled fields. Each factory creates a DotLiquidContextAllText from the captured
 * render data, and the entry whose text mentions filled fields passes true. A fresh map is built
 * on each call and handed back through the base getter.
 */
using System;
using System.Collections.Generic;
using melveFen.ContextMenu;
using melveFen.Forms.Templates.Resources;
using prireTec.Templates.Renderer;

namespace melveFen.Forms.Templates.TemplateEditor.Items
{
    internal class DotLiquidContextMenuGlobaleTexteInhalteItem : DotLiquidContextMenuItem
    {
        public Type Type { get; set; }

        public override Dictionary<DotLiquidToolStripItem, Func<object>> GetToolStripCodeSnippets(Type type,
            IRenderData renderData)
        {
            // Only the first type given is stored here; the base getter receives Type but ignores
            // it.
            if (Type == null)
            {
                Type = type;
            }

            ToolStripCodeSnippets = new Dictionary<DotLiquidToolStripItem, Func<object>>();

            DotLiquidToolStripItem toolStripItem = new DotLiquidToolStripItem(
                "Schleife über Alle Felder",
                "Fügt einen Schleife über alle Felder dieser Gruppe ein");

            ToolStripCodeSnippets.Add(toolStripItem,
                () => { return new DotLiquidContextAllText(false, renderData); });

            DotLiquidToolStripItem toolStripItem2 =
                new DotLiquidToolStripItem(
                    "Schleife über Alle gefüllten Felder",
                    "Fügt einen Schleife über alle gefüllten Felder dieser Gruppe ein");

            ToolStripCodeSnippets.Add(toolStripItem2, () => { return new DotLiquidContextAllText(true, renderData); });

            return base.GetToolStripCodeSnippets(Type, renderData);
        }
    }
}
