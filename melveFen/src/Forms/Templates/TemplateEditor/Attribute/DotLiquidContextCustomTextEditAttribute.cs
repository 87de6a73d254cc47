/*
 * Declares an empty subclass of DotLiquidContextMenuAttribute; everything it has comes from the
 * base type.
 */
using melveFen.Forms.Templates.Resources;
using prireTec.Templates.ContextMenu;

namespace melveFen.Forms.Templates.TemplateEditor.Attribute
{
    internal class DotLiquidContextCustomTextEditAttribute : DotLiquidContextMenuAttribute
    {
    }
}
