// Stand-in for SpiceLogic's HTML editor control: the view the editor shows.
namespace SpiceLogic.HtmlEditorControl.Domain.BOs
{
    public enum EditorModes
    {
        WYSIWYG_MODE,

        // the older version's name (LegacyHtmlEditForm)
        Design = WYSIWYG_MODE
    }
}
