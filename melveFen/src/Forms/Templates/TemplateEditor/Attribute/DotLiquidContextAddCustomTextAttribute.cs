/*
 * Declares an empty subclass of DotLiquidContextMenuAttribute that adds no members of its own.
 */
using melveFen.Forms.Templates.Resources;
using prireTec.Templates.ContextMenu;

namespace melveFen.Forms.Templates.TemplateEditor.Attribute
{
    internal class DotLiquidContextAddCustomTextAttribute : DotLiquidContextMenuAttribute
    {
    }
}
