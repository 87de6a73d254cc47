// Stand-in for SpiceLogic's HTML editor control: the document's head and body.
using System.Text.RegularExpressions;

namespace SpiceLogic.WinHTMLEditor.WinForm
{
    public class HtmlContent
    {
        private readonly WinFormHtmlEditor _editor;

        internal HtmlContent(WinFormHtmlEditor editor)
        {
            _editor = editor;
        }

        internal string Head { get; private set; } = string.Empty;

        public void SetBodyHtml(string html)
        {
            _editor.BodyHtml = html ?? string.Empty;
        }

        public void InsertHtmlBetweenHead(string html)
        {
            Head += html;
        }

        public void RemoveHtmlElementFromHeadByTag(string tag)
        {
            var pattern = "<" + Regex.Escape(tag) + @"\b[^>]*?(/>|>(.*?</" + Regex.Escape(tag) + @"\s*>)?)";
            Head = Regex.Replace(Head, @"\s*" + pattern, string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }
}
