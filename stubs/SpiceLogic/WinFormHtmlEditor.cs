// Stand-in for SpiceLogic's WinForms HTML editor control: the HTML is edited as text in a plain text box; it has no spell checker.
using System;
using System.Windows.Forms;
using SpiceLogic.HtmlEditorControl.Domain.BOs;

namespace SpiceLogic.WinHTMLEditor.WinForm
{
    public class WinFormHtmlEditor : UserControl
    {
        private readonly TextBox _text = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, AcceptsReturn = true, AcceptsTab = true };

        public WinFormHtmlEditor()
        {
            Content = new HtmlContent(this);
            var spellCheck = new ToolStripButton("ABC") { Name = "_factoryBtnSpellCheck" };
            spellCheck.Click += ToolbarItemOverrider.OnSpellCheckButtonClicked;
            Toolbar1.Items.Add(spellCheck);
            Controls.Add(_text);
            Controls.Add(Toolbar2);
            Controls.Add(Toolbar1);
        }

        public EditorOptions Options { get; } = new EditorOptions();

        public SpellCheckOptions SpellCheckOptions { get; } = new SpellCheckOptions();

        public ToolbarItemOverrider ToolbarItemOverrider { get; } = new ToolbarItemOverrider();

        public ToolStrip Toolbar1 { get; } = new ToolStrip();

        public ToolStrip Toolbar2 { get; } = new ToolStrip();

        public HtmlContent Content { get; }

        public EditorModes EditorMode { get; set; }

        public string BodyHtml
        {
            get => _text.Text;
            set => _text.Text = value;
        }

        public string DocumentHtml => "<html><head>" + Content.Head + "</head><body>" + BodyHtml + "</body></html>";

        /// <summary>
        /// The body is empty in this stub, so nothing is checked or marked; in SpiceLogic's control
        /// this call runs its inline spell check over the text.
        /// </summary>
        public void ForceInlineSpellCheck()
        {
        }
    }
}
