using System;

namespace prireTec.Templates.ContextMenu
{
    /// <summary>
    /// The base of the attributes that mark a field of the templates' render data with the context menu the template
    /// editor offers for it (001's Forms/Templates/TemplateEditor/Attribute).
    /// </summary>
    public abstract class DotLiquidContextMenuAttribute : Attribute
    {
    }
}
