/*
 * Offers one code snippet, a visibility rule that outputs the value only when it is filled. The
 * first type passed in is kept in Type. The snippet itself is built from the type of the current
 * call, while the base call receives the stored Type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.ContextMenu;
using melveFen.Forms.Templates.Resources;
using prireTec.Templates.Renderer;

namespace melveFen.Forms.Templates.TemplateEditor.Items
{
    internal class DotLiquidContextAusgabeTexteMehrsprachigItem : DotLiquidContextMenuItem
    {
        public Type Type { get; set; }

        public override Dictionary<DotLiquidToolStripItem, Func<object>> GetToolStripCodeSnippets(Type type, IRenderData renderData)
        {
            // Type is set only once, so later calls with another type keep the first one.
            if (Type == null)
            {
                Type = type;
            }

            ToolStripCodeSnippets = new Dictionary<DotLiquidToolStripItem, Func<object>>();
            var toolStripMenuItem = new DotLiquidToolStripItem("Sichtbarkeitsregel", "Fügt einen CodeBlock ein, welcher den Wert ausgibt sofern dieser gefüllt ist");

            // The factory runs only when the snippet is chosen, and each run creates a new
            // visibility object.
            ToolStripCodeSnippets.Add(toolStripMenuItem, () => new DotLiquidContextAusgabeTextVisiblity(type, renderData));

            return base.GetToolStripCodeSnippets(Type, renderData);
        }
    }
}
