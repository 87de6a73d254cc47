/*
 * Subclass of DotLiquidContextMenuAttribute whose only addition is a settable Type property, which
 * defaults to null.
 */
using System;
using melveFen.Forms.Templates.Resources;
using prireTec.Templates.ContextMenu;

namespace melveFen.Forms.Templates.TemplateEditor.Attribute
{
    internal class DotLiquidContextBasicAttribute : DotLiquidContextMenuAttribute
    {
        public Type Type { get; set; }
    }
}
