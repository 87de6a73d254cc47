using prireTec.Templates.Renderer;

namespace melveFen.Forms.Templates.TemplateEditor.Preview
{
    /// <summary>
    /// the common interface of all preview controls
    /// </summary>
    interface IPreviewControl
    {
        /// <summary>
        /// the text to be rendered
        /// </summary>
        string Text { set; }
		
        /// <summary>
        /// data renderer interface
        /// </summary>
        IRenderData RenderData { set; }
    }
}
