// Stand-in for SpiceLogic's HTML editor control: its options.
using SpiceLogic.HtmlEditorControl.Domain.BOs;

namespace SpiceLogic.WinHTMLEditor.WinForm
{
    public class EditorOptions
    {
        public HtmlContentTypes DefaultHtmlType { get; set; }
    }
}
