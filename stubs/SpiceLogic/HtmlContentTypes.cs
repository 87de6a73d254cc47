// Stand-in for SpiceLogic's HTML editor control: whether the editor keeps a fragment or a whole document.
namespace SpiceLogic.HtmlEditorControl.Domain.BOs
{
    public enum HtmlContentTypes
    {
        FragmentHtml,
        HtmlDocument,

        // the older version's names (LegacyHtmlEditForm): a fragment, and a document whose head the caller fills
        Fragment = FragmentHtml,
        Manual = HtmlDocument
    }
}
