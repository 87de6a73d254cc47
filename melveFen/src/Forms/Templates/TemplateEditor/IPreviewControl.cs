/*
 * Preview inputs are write-only: callers push the text and render data but cannot read them back.
 */
using prireTec.Templates.Renderer;

namespace melveFen.Forms.Templates.TemplateEditor
{
    internal interface IPreviewControl
    {
        string Text { set; }
        IRenderData RenderData { set; }
    }
}
